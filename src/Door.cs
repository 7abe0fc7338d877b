/*
 * When a Player-tagged object enters, its myObjects count at objectID is checked against
 * quantityNeeded; OpenDoor optionally spends keys, shows doorText and destroys the door, and
 * otherwise ErrorDoor shows failText.
 */
using UnityEngine;

public class Door : MonoBehaviour {
	
	public int objectID = 0;
	public int quantityNeeded = 0;
	public AudioClip soundFX;
	public AudioClip failSoundFX;
	
	public bool consumeKeys = true;
	public string doorText = "you have unlocked the door";
	public string failText = "You need a key to unlock this Door";
	
	private Player playerScript;
	/// <summary>
	/// Set by OpenDoor so keys are spent only once, even if another trigger arrives before Destroy
	/// takes effect.
	/// </summary>
	private bool openDoor = false;
	
	public void OnTriggerEnter(Collider collision)
	{
	Debug.Log ("quantity = " + quantityNeeded);
		if (collision.gameObject.CompareTag("Player")) {
			
			// Kept in a field because OpenDoor and ErrorDoor both read it.
			playerScript = collision.gameObject.GetComponent<Player>();
			if(playerScript == null)
				return;
			
			// Example: needing 2 while holding 3 opens the door, and consumeKeys then leaves 1.
			if(playerScript.myObjects[objectID] >= quantityNeeded)
				OpenDoor();
			else
				ErrorDoor();
		}		
	}
	

	public void OpenDoor () {
		if (openDoor) return;
		openDoor = true;
		
		if (consumeKeys){
			Debug.Log ("quantity needed = " + quantityNeeded);
				Debug.Log ("object Quantity = " + playerScript.myObjects[objectID]);
			playerScript.myObjects[objectID]-=quantityNeeded;
				Debug.Log (" new object Quantity = " + playerScript.myObjects[objectID]);
		}


    	if (soundFX) playerScript.gameObject.audio.PlayOneShot(soundFX);
		playerScript.guiConsoleText.UpdateText(doorText);
		Destroy(gameObject);
	}

	public void ErrorDoor(){
    	if (failSoundFX) playerScript.gameObject.audio.PlayOneShot(failSoundFX);
		playerScript.guiConsoleText.UpdateText(failText);
	}
}
