/*
 * Plays frames and reads what each self-running script leaves behind: GUIText text, texture
 * offsets, the remaining colliders, Application.quitRequested and RenderSettings.fogDensity.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The readout, the scrolling water, the block pieces, quitting and the fog.
public class SceneTests : LevelTest {

	[Fact]
	public void TheReadoutShowsTheAverageFrameRateEachInterval(){
		var readout = level.readout.GetComponent<GUIText>();
		Run(0.375f);
		Assert.Null(readout.text);
		Run(0.125f);
		// Four 0.125 s frames make 0.5 s with no text before it, and 4 frames over 0.5 s gives
		// 8.00.
		Assert.Equal("8.00", readout.text);
	}

	[Fact]
	public void WithoutAGUITextTheReadoutSaysSoAndDisablesItself(){
		var counter = new GameObject("Bare Counter").AddComponent<FramesPerSecondCounter>();
		var output = new StringWriter();
		var console = System.Console.Out;
		System.Console.SetOut(output);
		Run(0.125f);
		// print goes through Debug.Log to Console.WriteLine, so swapping Console.Out catches it;
		// the real writer is put back before asserting.
		System.Console.SetOut(console);
		Assert.Contains("FramesPerSecond needs a GUIText component!", output.ToString());
		Assert.False(counter.enabled);
	}

	[Fact]
	public void TheWaterScrollsItsTextureAndWrapsAtOne(){
		level.water.GetComponent<ScrollUVs>().scrollSpeedX = 0.5f;
		Run(3, 0.25f);
		var offset = level.water.renderer.material.GetTextureOffset("_MainTex");
		// Twelve frames of 0.25 s take x to 1.5, which wraps to 0.5, and take y to 0.05 × 3 =
		// 0.15.
		Assert.Equal(0.5f, offset.x, 4);
		Assert.Equal(0.15f, offset.y, 4);
	}

	[Fact]
	public void AHighBlockLosesItsCollidersAndALowOneKeepsThem(){
		Run(0.125f);
		Assert.Null(level.highBlock.GetComponent<Collider>());
		Assert.NotNull(level.lowBlock.GetComponent<MeshCollider>());
		Assert.NotNull(level.lowBlock.GetComponent<BoxCollider>());
		Assert.NotNull(level.lowBlock.GetComponent<CapsuleCollider>());
	}

	[Fact]
	public void DisableCollidersStripsALowBlockToo(){
		level.lowBlock.GetComponent<BlockPiece>().disableColliders = true;
		Run(0.125f);
		Assert.Null(level.lowBlock.GetComponent<Collider>());
	}

	[Fact]
	public void HoldingEscapeAsksToQuit(){
		Run(0.125f);
		Assert.False(Application.quitRequested);
		Input.SetKey(KeyCode.Escape, true);
		Run(0.125f);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void TheFogPulsesWithRealTime(){
		Time.timeScale = 0.5f;
		Run(1);
		// A timeScale of 0.5 leaves Time.time at 0.5 while realtimeSinceStartup reaches 1, and the
		// expected value uses 1.
		Assert.Equal(0.2f + 0.02f * Mathf.Sin(1), RenderSettings.fogDensity, 5);
	}
}
