using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MessageAlert : MonoBehaviour {
	public AnimationManager2D animation2D;
	public string messageText = "Default Message Object Text\nWith a Line Return";
	/// <summary>
	/// 0 means the message can be triggered without limit.
	/// </summary>
	public int timesViewable = 1; //How many times an item should set it's message via an invisible zone collider (set to 0 for infinity times)
	private int timesViewed = 0; //times viewed
	public AudioClip soundFX;//Sound
	/// <summary>
	/// Blocks re-entry during the 2-second wait so one visit doesn't stack triggers.
	/// </summary>
	private bool canTriggerThis = true;

	
	public IEnumerator OnTriggerEnter(Collider collision)
	{
		if ((timesViewable == 0 || timesViewable > timesViewed) && canTriggerThis && collision.gameObject.CompareTag("Player")){
			canTriggerThis = false;
			
			Player player = collision.gameObject.GetComponent<Player>();
			if ( player != null) {
				if (soundFX) player.gameObject.audio.PlayOneShot(soundFX);
				timesViewed++;
				// Assumes the animator has at least two clips; 1 is the active look, 0 the idle
				// one. The index is set directly, so the frame and timer aren't reset.
				if (animation2D) animation2D.currAnimation = 1;
				player.guiConsoleText.UpdateText(messageText);//Play the floating message
				yield return new WaitForSeconds(2);
				
				if (animation2D) animation2D.currAnimation = 0;
				canTriggerThis = true;
			}
		}
	}


}
