/// <summary>
/// Event states a popup reports through IPopupEvent.
/// </summary>
public enum PopupEventState
{
	FADED_IN,
	FADED_OUT
}
