using UnityEngine;

/// <summary>
/// Marks the situations of a scenario's fish.
/// </summary>
public class FishSituations : MonoBehaviour
{
}
