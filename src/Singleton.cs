using UnityEngine;

/// <summary>
/// Gives the scene's one T, creating a GameObject with a T when there is none or the last one was destroyed.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T SharedInstance()
	{
		if (instance == null)
		{
			instance = FindObjectOfType<T>();
			if (instance == null)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
		}
		return instance;
	}
}
