using System;
using System.Collections.Generic;
using UnityEngine;

// The host: loads the level and plays it at a fixed step on the engine stand-in, with held input,
// until QuitOnEscape asks to quit.
public static class Program {

	const float step = 0.02f;
	static Level level;
	static readonly HashSet<GameObject> touching = new HashSet<GameObject>();
	static string message, rate;

	public static void Main(){
		level = new Level();
		Walk(0.85f);
		Turn(KeyCode.RightArrow, 1);
		Walk(1.3f);
		Turn(KeyCode.LeftArrow, 1);
		Walk(1.5f);
		Input.SetKey(KeyCode.Escape, true);
		while (!Application.quitRequested) Frame();
		Console.WriteLine("quit at " + Time.time.ToString("F2") + " s");
	}

	static void Walk(float seconds){
		Input.SetAxis("Vertical", 1);
		Run(seconds);
		Input.SetAxis("Vertical", 0);
	}

	static void Turn(KeyCode arrow, float seconds){
		Input.SetKey(arrow, true);
		Run(seconds);
		Input.SetKey(arrow, false);
		Run(0.5f);
	}

	static void Run(float seconds){
		for (float t = 0; t < seconds; t += step) Frame();
	}

	// One frame, then the contacts the player's walk made, then what the screen shows anew.
	static void Frame(){
		Engine.Frame(step);
		var at = level.player.transform.position;
		foreach (var other in Engine.objects.ToArray()){
			if (other == level.player || !other.GetComponent<Collider>()) continue;
			var near = Math.Abs(other.transform.position.x - at.x) < 1 && Math.Abs(other.transform.position.z - at.z) < 1;
			if (!near) touching.Remove(other);
			else if (touching.Add(other)){
				Engine.Touch(level.player, other);
				Console.WriteLine("touched " + other.name + " at " + at + ", keys: " + level.player.GetComponent<Player>().myObjects[1]);
			}
		}
		var text = level.console.GetComponent<GuiConsoleText>().textMesh;
		if (text.renderer.enabled && text.text != message) Console.WriteLine("console: " + (message = text.text));
		var readout = level.readout.GetComponent<GUIText>().text;
		if (readout != rate) Console.WriteLine("frame rate: " + (rate = readout));
	}
}
