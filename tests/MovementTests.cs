/*
 * Holds axes, buttons and keys through Input and reads the resulting Transforms. In this world a
 * CharacterController stops at the floor y = 0, and TransformDirection turns a vector by the yaw
 * alone.
 */
using UnityEngine;
using Xunit;

// The player's FPSWalker and MouselessLook, and the walker's CharMove, on the flat floor.
public class MovementTests : LevelTest {

	Transform body { get { return level.player.transform; } }

	[Fact]
	public void TheWalkerWalksAlongItsFacingJumpsAndComesBackDown(){
		Run(0.125f);
		body.Rotate(0, 90, 0);
		Input.SetAxis("Vertical", 1);
		Run(0.5f);
		// Turned 90°, forward maps to +x, and 3 units in 0.5 s makes the speed 6 units a second.
		Assert.Equal(3, body.position.x, 3);
		Assert.Equal(0, body.position.z, 3);
		Input.SetButton("Jump", true);
		Run(0.125f);
		Input.SetButton("Jump", false);
		Input.SetAxis("Vertical", 0);
		Run(0.25f);
		Assert.True(body.position.y > 0);
		// 5.25 is 3 + 0.375 s × 6: the jump frame still walks, and the 0.25 s in the air keeps
		// that speed with the axis released. Once landed, x stays put.
		Assert.Equal(5.25f, body.position.x, 3);
		Run(1);
		Assert.Equal(0, body.position.y);
		float landed = body.position.x;
		Run(0.25f);
		Assert.Equal(landed, body.position.x);
	}

	[Fact]
	public void ShiftWithAnArrowStrafesWithoutTurning(){
		Run(0.125f);
		Input.SetKey(KeyCode.LeftShift, true);
		Input.SetKey(KeyCode.LeftArrow, true);
		Run(0.5f);
		Assert.Equal(-3, body.position.x, 3);
		Assert.Equal(0, body.eulerAngles.y);
	}

	[Fact]
	public void TheArrowsSpeedUpTheTurnAndItCoastsToAStop(){
		Run(0.125f);
		Input.SetKey(KeyCode.RightArrow, true);
		Run(0.5f);
		Assert.Equal(73.125f, body.eulerAngles.y, 3);
		Input.SetKey(KeyCode.RightArrow, false);
		Run(1);
		Assert.Equal(90, body.eulerAngles.y, 3);
	}

	[Fact]
	public void CharMoveTurnsByTheHorizontalAxisAndWalksByTheVertical(){
		Run(0.125f);
		Input.SetAxis("Horizontal", 1);
		Run(0.25f);
		Assert.Equal(6, level.walker.transform.eulerAngles.y, 3);
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 1);
		Run(1);
		// 0.25 s of Horizontal turned the walker 6°. Then 1 s of Vertical carried it 3 units along
		// that heading, which TransformDirection maps to (sin 6°, 0, cos 6°).
		Assert.Equal(20 + 3 * Mathf.Sin(6 * System.MathF.PI / 180), level.walker.transform.position.x, 3);
		Assert.Equal(20 + 3 * System.MathF.Cos(6 * System.MathF.PI / 180), level.walker.transform.position.z, 3);
		Assert.Equal(0, level.walker.transform.position.y);
	}
}
