/// <summary>
/// Contract for objects that register, unregister and receive named custom events.
/// </summary>
public interface ICustomEventReceiver
{
	void	CheckForIllegalCustomEvents();
	void	ReceiveEvent(string customEventName);
	bool	SubscribesToEvent(string customEventName);
	void	RegisterReceiver();
	void	UnregisterReceiver();
	
}
