using UnityEngine;

public class FramesPerSecondCounter : MonoBehaviour {

	public float updateInterval = 0.5f;
	private float accum = 0.0f; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
 
	public void Start()
	{
		if( !guiText )
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
 
	public void Update()
	{
		timeleft -= Time.deltaTime;
		// Sums instantaneous frame rates scaled by timeScale, so the readout is their average over
		// the interval rather than frames divided by time.
		accum = accum + Time.timeScale/Time.deltaTime;
		++frames;
 
		if( timeleft <= 0.0f )
		{
			float fps = accum/frames;
			string format = fps.ToString("f2");
			guiText.text = format;

			// Counters reset only after a readout, so each value covers about updateInterval
			// seconds.
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
