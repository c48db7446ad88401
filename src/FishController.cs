using UnityEngine;

/// <summary>
/// A fish that a scenario can place on one of its spots.
/// </summary>
public class FishController : MonoBehaviour
{
	public enum State
	{
		IDLE,
		DEAD
	}

	[SerializeField] private bool isUseableForSituation = true;
	[SerializeField] private State state = State.IDLE;

	public bool IsUseableForSituation
	{
		get { return isUseableForSituation; }
	}

	public State GetFishState()
	{
		return state;
	}

	public void OnSituationStarted(Transform spot)
	{
		transform.position = spot.position;
	}
}
