using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuiConsoleText : MonoBehaviour {

	public TextMesh textMesh;
	public Transform guiBackdrop;
	private Vector3 origin;
	private bool down = false;
	private bool waiting = false;
	
	public void Awake(){
		origin = transform.position;
		// Message and backdrop stay hidden until the first UpdateText.
		textMesh.gameObject.renderer.enabled = false;
		guiBackdrop.gameObject.renderer.enabled = false;
		Debug.Log(guiBackdrop.name);
		textMesh.text = "hi";
	}
	
	public void UpdateText(string text){
		// Restarting by name cancels a pending hide, so a new message replaces the old one and
		// resets the 4-second read time.
		StopCoroutine("UpdateTextNow");
		StartCoroutine("UpdateTextNow",text);

	}

	public IEnumerator UpdateTextNow(string text){
		textMesh.renderer.enabled = true;
		guiBackdrop.renderer.enabled = true;
		
		textMesh.text = text;

		// If already on screen it skips the scroll up, so back-to-back messages only swap the
		// text.
		if (!down){
			if (!down) transform.position = origin;//Make sure we are anchored back
			down = true;
			// The offset is negated in ScrollObjectPaused, so 8 here moves the object down by 8 in
			// local y.
			yield return StartCoroutine(ScrollObjectPaused(true,transform,8,.5f));//Scroll the message up into play on the Y Axis
		}
		yield return new WaitForSeconds(4);//Wait for player to read message

		if (down){
		down = false;//Cleared first, so a new message during the scroll back re-anchors and scrolls in again
		yield return StartCoroutine(ScrollObjectPaused(true,transform,8*-1,.5f));//Scroll the message back down off-screen
	}
	yield return new WaitForSeconds(1);//Wait just a beat, for any potential additional message updates
		// Hides only if the object is back at the start height.
		if (transform.position.y-origin.y<.01f){//Fix that pesky text-not-full scroll back down error
			textMesh.gameObject.renderer.enabled = false;
			guiBackdrop.gameObject.renderer.enabled = false;
		}
	}

	//Scrolling text across screen minus waiting for the next text
	public IEnumerator ScrollObjectPaused(bool scrollVertical, Transform scrollObject, float scrollOffset, float scrollTime){	
        // Positive offsets move toward negative local coordinates.
        scrollOffset = 0 - scrollOffset;
        // Uses real time, so the scroll still runs while Time.timeScale is 0.
        var startTime = Time.realtimeSinceStartup;
        var currTime = Time.realtimeSinceStartup;
        var elapsedTime = 0.0f;
        var currTimeStep = 0.0f;
        var lerpPos = 0.0f;
        var startPos = 0.0f;
        var newPos = 0.0f;
        var newPosVect = Vector3.zero;
        var newPosVect2 = Vector3.zero;
 
        if(scrollVertical){
                startPos = scrollObject.localPosition.y;
        } else {
                startPos = scrollObject.localPosition.x;
        }
 
        while(currTimeStep < scrollTime){
                startTime = Time.realtimeSinceStartup;
                // Nesting SmoothStep three times sharpens the ease in and out; progress 0.5 still
                // maps to 0.5.
                lerpPos = Mathf.SmoothStep(0.0f, 1.0f,Mathf.SmoothStep(0.0f, 1.0f,Mathf.SmoothStep(0.0f, 1.0f, currTimeStep/scrollTime)));
                
                if(scrollVertical){
                        newPos = startPos + Mathf.Lerp(0.0f,scrollOffset,lerpPos);
                        newPosVect = scrollObject.localPosition;
                        newPosVect.y = newPos;
                        scrollObject.localPosition = newPosVect;
                } else {
                        newPos = startPos + Mathf.Lerp(0.0f,scrollOffset,lerpPos);
                        newPosVect2 = scrollObject.localPosition;
                        newPosVect2.x = newPos;
                        scrollObject.localPosition = newPosVect2;
                }
                
                
                // The first pass adds 0, since elapsedTime is measured only after the yield.
                currTimeStep+= elapsedTime;
               yield return null;
                
                currTime = Time.realtimeSinceStartup;
                elapsedTime = Mathf.Abs(startTime-currTime);
        }
 
        // Snaps to the exact end position, since the loop stops short of lerpPos 1.
        if(scrollVertical){
                newPos = startPos + scrollOffset;
                newPosVect = scrollObject.localPosition;
                newPosVect.y = newPos;
                scrollObject.localPosition = newPosVect;
        } else {
                newPos = startPos + scrollOffset;
                newPosVect2 = scrollObject.localPosition;
                newPosVect2.x = newPos;
                scrollObject.localPosition = newPosVect2;
        }
	}
}
