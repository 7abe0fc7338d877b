using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the example's level on a fresh engine, as the program does, and plays its frames.
public abstract class LevelTest {

	protected readonly Level level;

	protected LevelTest(){
		Engine.Reset();
		level = new Level();
	}

	protected static void Run(float seconds, float step = 0.125f){
		for (int i = (int)System.Math.Round(seconds / step); i > 0; i--) Engine.Frame(step);
	}

	protected Player player { get { return level.player.GetComponent<Player>(); } }
	protected GuiConsoleText console { get { return level.console.GetComponent<GuiConsoleText>(); } }
}
