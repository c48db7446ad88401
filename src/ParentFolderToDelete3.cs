/*
 * A MonoBehaviour whose Start and Update methods have empty bodies.
 */
using UnityEngine;

public class ParentFolderToDelete3 : MonoBehaviour 
{
	void Start () 
	{
	}

	void Update () 
	{
	}
}
