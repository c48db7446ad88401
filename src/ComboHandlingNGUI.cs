/*
 * Finds the scene's CharController at start and keeps it in a field.
 */
using UnityEngine;

public class ComboHandlingNGUI : MonoBehaviour {

	private CharController charController;

	void Start(){
		charController = FindObjectOfType<CharController>();
	}

	void OnClick () {
	}
}
