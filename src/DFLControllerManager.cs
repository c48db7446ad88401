using UnityEngine;

/// <summary>
/// Moves the gamepad focus between buttons with the arrow keys and tells the open popups when a gamepad
/// is plugged in or pulled out.
/// </summary>
public class DFLControllerManager : Singleton<DFLControllerManager>
{
	private DFLButtonController focus;
	private bool wasUsingController;

	public void SetFocus(DFLButtonController button)
	{
		if (focus != null)
		{
			focus.isSelected = false;
		}
		focus = button;
		focus.isSelected = true;
	}

	public bool UsingController()
	{
		foreach (string joystickName in Input.GetJoystickNames())
		{
			if (!string.IsNullOrEmpty(joystickName))
			{
				return true;
			}
		}
		return false;
	}

	void Update()
	{
		if (wasUsingController != UsingController())
		{
			wasUsingController = !wasUsingController;
			foreach (PopupBase popup in Singleton<PopupManager>.SharedInstance().GetOpenPopups())
			{
				popup.gameObject.SendMessage("OnInputDeviceChanged", SendMessageOptions.DontRequireReceiver);
			}
		}

		if (focus != null)
		{
			GameObject next = null;
			if (Input.GetKeyDown(KeyCode.LeftArrow)) next = focus.nextLeft;
			if (Input.GetKeyDown(KeyCode.RightArrow)) next = focus.nextRight;
			if (Input.GetKeyDown(KeyCode.UpArrow)) next = focus.nextUp;
			if (Input.GetKeyDown(KeyCode.DownArrow)) next = focus.nextDown;
			if (next != null)
			{
				SetFocus(next.GetComponent<DFLButtonController>());
			}
		}
	}
}
