/*
 * A pickup carrying an ID, name and sound; PickedUp destroys its game object.
 */
using UnityEngine;

public class Collectable : MonoBehaviour {
	
	public int objectID = 0;
	public AudioClip soundFX;
	public string objectName = "Default Key Name";

	public void Awake () {
	gameObject.AddComponent("AudioSource");
	}
	
	public void PickedUp () {
		Destroy(gameObject);
	}
}
