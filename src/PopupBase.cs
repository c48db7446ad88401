using UnityEngine;

/// <summary>
/// Base of the popups that PopupManager fades in and out.
/// </summary>
public class PopupBase : MonoBehaviour
{
	public virtual void OnFadeIn()
	{
	}

	public virtual void OnBackEvent()
	{
	}
}
