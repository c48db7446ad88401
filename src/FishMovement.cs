using UnityEngine;

/// <summary>
/// Turns a fish to face a direction by mirroring it on x.
/// </summary>
public class FishMovement : MonoBehaviour
{
	public void ForceDirection(Vector2 direction, bool smooth)
	{
		Vector3 scale = transform.localScale;
		if (direction.x != 0f)
		{
			scale.x = direction.x < 0f ? -Mathf.Abs(scale.x) : Mathf.Abs(scale.x);
		}
		transform.localScale = scale;
	}
}
