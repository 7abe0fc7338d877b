/*
 * Tallies collected pickups by their objectID, plays their sound and reports them to the console,
 * while making the fog density pulse over time.
 */
using System;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{
	public GuiConsoleText guiConsoleText;
	public int[] myObjects;

	public void Awake()
    {
        // Ten counters, so a collectable's objectID must be 0 to 9.
        myObjects = new int[10];
    }
	
	public void Update()
    {
		// Fog varies between 0.18 and 0.22 on real time, so changing timeScale does not affect it.
		RenderSettings.fogDensity = (0.2f + (0.02f * Mathf.Sin(Time.realtimeSinceStartup)));
	}
	
	public void OnTriggerEnter(Collider other)
    {
		if (other.gameObject.CompareTag("Collectable"))
        {
			Collectable collectable = other.GetComponent<Collectable>();
			int objectID = collectable.objectID;
			checked
            {
				this.myObjects[objectID] = this.myObjects[objectID] + 1;
				base.audio.Stop();
				base.audio.PlayOneShot(collectable.soundFX);
				this.guiConsoleText.UpdateText("picked up " + collectable.objectName);
				collectable.PickedUp();
			}
		}
	}
	
	public void Main()
    {
	}
}
