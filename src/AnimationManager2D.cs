using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One clip on the sprite sheet: totalCells frames starting at cell (colNumber, rowNumber), played
/// at fps, or with per-frame times from frameTimings when fps is 0.
/// </summary>
[System.Serializable]
public class AnimationData{
	public string animName = "Animation";
	public int rowNumber=0, colNumber=0, totalCells=4, fps=10;
	[HideInInspector]
	public Vector2 offset;
	/// <summary>
	/// Only read when fps is 0; it then needs at least totalCells entries, or Update throws.
	/// </summary>
	public float[] frameTimings = new float[0];
}
[System.Serializable]
public class AnimationManager2D : MonoBehaviour {

	public int defaultAnim = 0;
	private float lastFrameTime = 0;
	public int currFrame = 0, queuedAnimation = -1;
	/// <summary>
	/// currAnimationCycles of -1 means loop forever; a positive count is decremented each time the
	/// clip wraps to frame 0.
	/// </summary>
	public int colCount = 4, rowCount=4, currAnimationCycles = -1;
	public bool animating = true;
	
	public AnimationData[] animations = new AnimationData[1];
	
	public int currAnimation = 0;
	
	

	// Use this for initialization
	public void Start () {
		PlayAnimation(defaultAnim);
	}
	
	// Update is called once per frame
	public void Update () {
		
		if (!animating  ) return;//If the animation isn't supposed to be playing, don't
		
		float timer;
		
		if (animations[currAnimation].fps!=0){
			timer = 1/(float)animations[currAnimation].fps;
						
		}else {
			// With fps 0 each frame's time comes from frameTimings[currFrame], so a short array
			// would run out of range partway through the clip.
			if (animations[currAnimation].totalCells>animations[currAnimation].frameTimings.Length) throw new System.Exception("Error in AnimationManager2D: using frameTimings, and totalCells > frameTimings length! @ "+name);
			timer = animations[currAnimation].frameTimings[currFrame];
		}
		int lastFrame = currFrame;
		if (Time.time>= (lastFrameTime+timer)){//Once enough time has passed, flip to the next frame
			// Wraps to frame 0 after the last cell; e.g. totalCells 4 gives 0,1,2,3,0.
			currFrame = (currFrame+1)%animations[currAnimation].totalCells;
			lastFrameTime = Time.time;
		}
		
		// Cycle bookkeeping runs only on the frame where the clip wraps back to cell 0.
		if (lastFrame!=currFrame  )
		 	if (currFrame==0){//If on the new frame we are at the begining, we might be changing animations, or stopping the animation
				if (currAnimationCycles==0 && queuedAnimation==-1){//If we were animating for a given number of cycles, that just now finished, and nothing is queued, stop the animation
					currAnimationCycles = -1;
					// Holds the last cell on screen instead of showing the wrapped frame 0.
					currFrame = animations[currAnimation].totalCells-1;
					animating = false;	
				}
				
				
				if (currAnimationCycles>0) currAnimationCycles--;//If this animation is supposed to go for a given limited number of cycles, keep track of how much it has gone
				else if (currAnimationCycles!=-1) {
					if (queuedAnimation !=-1){//If we were waiting to start a new animation, that time has passed. Start it now
						PlayAnimation(queuedAnimation);
						currFrame = 0;
						queuedAnimation = -1;
					}else {//If no new animation was selected, we are done with the current animation. Stop it here...
						currFrame = animations[currAnimation].totalCells-1;
						animating = false;
					}
				}
				
				
		}
		
		
		Vector2 cellSize = new Vector2(1f/colCount,1f/rowCount);
		
		int colNumber = (currFrame+animations[currAnimation].colNumber)%colCount;
		// Frames past the end of a row carry into the next row; e.g. colCount 4, start column 2,
		// frame 3 gives column 1, one row further down.
		int rowNumber = (currFrame+animations[currAnimation].colNumber)/colCount;
	
		// UV origin is bottom-left, so rows are counted down from the top; e.g. rowCount 4, row 0
		// gives y offset 0.75.
		animations[currAnimation].offset = new Vector2(colNumber * cellSize.x, 1 - cellSize.y - (rowNumber+animations[currAnimation].rowNumber)*cellSize.y);//Magic to calculate the correct cell to show
		renderer.material.SetTextureOffset("_MainTex",animations[currAnimation].offset);//Set the material "texture coordinates" to point to the correct cell in the uv coordinates
		renderer.material.SetTextureScale("_MainTex", cellSize);
	}
	
	
	
	//OTHER STUFF
	
	public int GetLength(){
		return animations.Length;//Return the number of animations
	}
	
	
	//Get the current animation's name
	public string GetCurrentAnimationName(){
		return animations[currAnimation].animName;
	}
	
	//Get an animation (frame) by animations name. (if it's not found return -1)
	public int GetAnimationByName(object anim){//Return the number to the animation (frame) array
		for(int i = 0; i<animations.Length;i++){
			// object.Equals compares by value for strings and returns false for anything that
			// isn't a matching string, so a non-string argument never matches.
			if (object.Equals(animations[i].animName, anim)) return i;
		}
		return -1;
	}
	
		
	//Queue an animation to start
	public void QueueAnimation(string anim){
		int tempAnim = GetAnimationByName(anim);
		if (tempAnim!=-1) QueueAnimation(tempAnim);
		else throw new System.Exception("Animation "+anim+" not found in "+name);
	}
	

	public void QueueAnimation(int anim){
		// Out-of-range indices are ignored silently, unlike PlayAnimation, which throws.
		if (anim!=-1 && anim<animations.Length) queuedAnimation = anim;
	}
	

	//Your basic, overridden, play animation, the rest of these call this last function
	public void PlayAnimation(string anim){
		PlayAnimation(anim,false);
	}
	

	public void PlayAnimation(string anim, bool wait){
		int tempAnim = GetAnimationByName(anim);
		if (tempAnim!=-1) PlayAnimation(tempAnim,wait);
		else throw new System.Exception("Animation "+anim+" not found in "+name);
	}
	

	public void PlayAnimation(string anim, bool wait, int loopTimes){
		int tempAnim = GetAnimationByName(anim);
		if (tempAnim!=-1) PlayAnimation(tempAnim,wait,loopTimes);
		else throw new System.Exception("Animation "+anim+" not found in "+name);
	}
	

	public void PlayAnimation(int anim){
		PlayAnimation(anim,false);
	}
	

	public void PlayAnimation(int anim, bool wait){
		PlayAnimation(anim,wait,-1);
	}
	

	public void PlayAnimation(int anim, bool wait, int loopTimes){
		// Only the upper bound is checked; a negative index would fail later when indexed.
		if (anim>animations.Length-1) throw new System.Exception("Animation "+anim+"does not exist!");
		// With wait set, the clip waits for the current one to reach the end of its cycles instead
		// of cutting in.
		if (wait){
			QueueAnimation(anim);	
		}else{
		currAnimation = anim;
		lastFrameTime = Time.time;
		currFrame = 0;
		animating = true;
		queuedAnimation = -1;
		currAnimationCycles = loopTimes;
		}
	}
	
	public bool IsAnimating(string anim){
		if(animating && GetCurrentAnimationName() == anim){
			return true;
		}else{
			return false;
		}
	}
	
	//Stop animation on this frame, current animation settings will persist for next PlayAnimation call
	public void StopAnimation(){
		animating = false;
		queuedAnimation = -1;
		currFrame = 0;
	}

}
