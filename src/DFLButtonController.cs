using UnityEngine;

/// <summary>
/// A button that the gamepad focus moves between along its next links; its widget shows whether it is
/// selected.
/// </summary>
public class DFLButtonController : MonoBehaviour
{
	public GameObject nextLeft;
	public GameObject nextRight;
	public GameObject nextUp;
	public GameObject nextDown;
	public bool isSelected;

	[SerializeField] private Color customUnselectedColor = new Color(0.6f, 0.8f, 1f, 1f);
	[SerializeField] private Color selectedColor = new Color(1f, 0.85f, 0.2f, 1f);
	private Color unselectedColor;
	private UIWidget widget;

	void Awake()
	{
		widget = GetComponent<UIWidget>();
		unselectedColor = customUnselectedColor;
	}

	void Update()
	{
		widget.color = isSelected ? selectedColor : unselectedColor;
	}

	public void SetUnselectedColor(Color color)
	{
		unselectedColor = color;
	}

	public void ResetUnselectedColorToCustomColor()
	{
		unselectedColor = customUnselectedColor;
	}
}
