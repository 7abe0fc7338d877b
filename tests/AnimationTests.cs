/*
 * Plays the sign board's AnimationManager2D frame by frame and reads which sprite cell shows from
 * the material's texture offset. Each cell is a quarter of the sheet each way, so the scale is
 * 0.25 by 0.25. The offset's x is the cell index times 0.25, and row 0 sits at y 0.75, row 1 at
 * 0.5.
 */
using System;
using UnityEngine;
using Xunit;

// The sign board's sprite sheet, 4 x 4 cells; Idle is 2 cells of row 0 at 2 fps, Glow 4 cells of row 1 at 8 fps.
public class AnimationTests : LevelTest {

	AnimationManager2D board { get { return level.signBoard.GetComponent<AnimationManager2D>(); } }

	Vector2 cell { get { return level.signBoard.renderer.material.GetTextureOffset("_MainTex"); } }

	[Fact]
	public void StartPlaysTheDefaultClipAndPointsAtEachCellInTurn(){
		// Each 0.5 s frame is one Idle cell at 2 fps: the first frame starts Idle on cell 0, the
		// second moves it to cell 1, and the third wraps it back to 0.
		Run(0.5f, 0.5f);
		Assert.Equal(new Vector2(0, 0.75f), cell);
		Assert.Equal(new Vector2(0.25f, 0.25f), level.signBoard.renderer.material.GetTextureScale("_MainTex"));
		Run(0.5f, 0.5f);
		Assert.Equal(new Vector2(0.25f, 0.75f), cell);
		Run(0.5f, 0.5f);
		Assert.Equal(new Vector2(0, 0.75f), cell);
		Assert.True(board.IsAnimating("Idle"));
	}

	[Fact]
	public void ACountedClipStopsOnItsLastCell(){
		Run(0.125f);
		board.PlayAnimation("Glow", false, 1);
		// Four Glow cells at 8 fps fill 0.5 s. With a count of 1 the clip is still going at that
		// point, and by 1 s it has stopped on cell 3, which is x 0.75 of row 1.
		Run(0.5f);
		Assert.True(board.IsAnimating("Glow"));
		Run(0.5f);
		Assert.False(board.IsAnimating("Glow"));
		Assert.Equal(new Vector2(0.75f, 0.5f), cell);
		Run(0.5f);
		Assert.Equal(new Vector2(0.75f, 0.5f), cell);
	}

	[Fact]
	public void AQueuedClipStartsWhenTheCountedClipEnds(){
		Run(0.125f);
		board.PlayAnimation("Glow", false, 0);
		board.QueueAnimation("Idle");
		Run(0.5f);
		Assert.True(board.IsAnimating("Idle"));
		Assert.Equal(-1, board.queuedAnimation);
		Assert.Equal(new Vector2(0, 0.75f), cell);
		Run(0.5f);
		Assert.Equal(new Vector2(0.25f, 0.75f), cell);
	}

	[Fact]
	public void WithFpsZeroFrameTimingsPaceTheClipAndTooFewThrow(){
		board.animations[0].fps = 0;
		board.animations[0].frameTimings = new[] { 0.25f, 0.5f };
		Run(0.125f);
		// With fps at 0, cell 0 shows for 0.25 s and cell 1 for 0.5 s, so the clip wraps back to
		// cell 0 only after 0.375 + 0.125 s.
		Run(0.25f);
		Assert.Equal(new Vector2(0.25f, 0.75f), cell);
		Run(0.375f);
		Assert.Equal(new Vector2(0.25f, 0.75f), cell);
		Run(0.125f);
		Assert.Equal(new Vector2(0, 0.75f), cell);
		board.animations[0].frameTimings = new[] { 0.25f };
		// Engine.Call does not wrap script exceptions, so a plain Exception reaches Assert.Throws
		// as it was thrown.
		Assert.Throws<Exception>(() => Run(0.125f));
	}

	[Fact]
	public void LookupsFindClipsByNameAndUnknownOnesThrow(){
		Run(0.125f);
		Assert.Equal(2, board.GetLength());
		Assert.Equal(1, board.GetAnimationByName("Glow"));
		Assert.Equal(-1, board.GetAnimationByName(1));
		Assert.Equal("Idle", board.GetCurrentAnimationName());
		board.StopAnimation();
		Assert.False(board.IsAnimating("Idle"));
		Assert.Throws<Exception>(() => board.PlayAnimation("Run"));
		Assert.Throws<Exception>(() => board.QueueAnimation("Run"));
		Assert.Throws<Exception>(() => board.PlayAnimation(2));
	}
}
