using UnityEngine;

/// <summary>
/// A spot of a scenario and the direction its fish looks in.
/// </summary>
public class ScenarioSpot : MonoBehaviour
{
	public Vector2 lookDirection;
}
