using UnityEngine;

/// <summary>
/// The player's character controller.
/// </summary>
public class CharController : MonoBehaviour
{
}
