/*
 * Quits the application while the Escape key is held.
 */
using UnityEngine;

public class QuitOnEscape : MonoBehaviour {
	

	public void Update () {
		if (Input.GetKey("escape")){ 
			Application.Quit();
		}
	}
}
