/// <summary>
/// Callback receiving a popup and its PopupEventState when that popup's state changes.
/// </summary>
public interface IPopupEvent
{
    void OnPopupEvent(PopupBase popup, PopupEventState state);
}
