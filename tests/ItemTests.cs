/*
 * Delivers contacts directly through Engine.Touch, which sends OnTriggerEnter both ways, rather
 * than through Program's proximity check. Each test then reads Player.myObjects, the player's
 * AudioSource record and the console's TextMesh. A Destroy takes effect only at the end of a
 * frame, so a test runs one more frame before checking that an object is gone.
 */
using UnityEngine;
using Xunit;

// Keys, doors, message zones and the console they write to.
public class ItemTests : LevelTest {

	[Fact]
	public void TouchingAKeyCountsItPlaysItsSoundAndRemovesIt(){
		Run(0.125f);
		var key = level.key.GetComponent<Collectable>();
		// Level gives the key no AudioSource, so this one comes from Collectable itself.
		Assert.NotNull(level.key.GetComponent<AudioSource>());
		Engine.Touch(level.player, level.key);
		Assert.Equal(1, player.myObjects[1]);
		Assert.Equal(1, player.audio.stops);
		Assert.Equal(new[] { key.soundFX }, player.audio.played);
		Assert.Equal("picked up the brass key", console.textMesh.text);
		Assert.True(level.key);
		Run(0.125f);
		Assert.False(level.key);
		Assert.DoesNotContain(level.key, Engine.objects);
	}

	[Fact]
	public void ADoorOpensOnceForEnoughKeysAndTakesThem(){
		Run(0.125f);
		var door = level.door.GetComponent<Door>();
		player.myObjects[1] = 2;
		Engine.Touch(level.player, level.door);
		Engine.Touch(level.player, level.door);
		// Two touches with two keys cost only one key and play one sound, so the door acts on the
		// first touch alone.
		Assert.Equal(1, player.myObjects[1]);
		Assert.Equal(new[] { door.soundFX }, player.audio.played);
		Assert.Equal(door.doorText, console.textMesh.text);
		Run(0.125f);
		Assert.False(level.door);
	}

	[Fact]
	public void ADoorWithoutEnoughKeysFailsAndStays(){
		Run(0.125f);
		var door = level.door.GetComponent<Door>();
		door.quantityNeeded = 2;
		player.myObjects[1] = 1;
		Engine.Touch(level.player, level.door);
		Assert.Equal(new[] { door.failSoundFX }, player.audio.played);
		Assert.Equal(door.failText, console.textMesh.text);
		Run(0.125f);
		Assert.True(level.door);
		Assert.Equal(1, player.myObjects[1]);
	}

	[Fact]
	public void EnteringTheSignShowsItsMessageAndLightsTheBoardForTwoSeconds(){
		Run(0.125f);
		var alert = level.sign.GetComponent<MessageAlert>();
		var board = level.signBoard.GetComponent<AnimationManager2D>();
		Engine.Touch(level.player, level.sign);
		Assert.Equal(new[] { alert.soundFX }, player.audio.played);
		Assert.Equal(alert.messageText, console.textMesh.text);
		Assert.Equal(1, board.currAnimation);
		// Glow still shows 1.875 s after entering the sign, and by 2.125 s the board is back on
		// Idle (clip 0).
		Run(1.875f);
		Assert.Equal(1, board.currAnimation);
		Run(0.25f);
		Assert.Equal(0, board.currAnimation);
	}

	[Fact]
	public void TheSignIgnoresOthersRepeatsWithinTwoSecondsAndViewsPastItsLimit(){
		Run(0.125f);
		level.sign.GetComponent<MessageAlert>().timesViewable = 2;
		// The walker's touch plays nothing, and a repeat right after the first view is ignored. A
		// touch after 2.25 s counts, but with timesViewable 2 the third view is refused.
		Engine.Touch(level.walker, level.sign);
		Assert.Empty(player.audio.played);
		Engine.Touch(level.player, level.sign);
		Engine.Touch(level.player, level.sign);
		Assert.Single(player.audio.played);
		Run(2.25f);
		Engine.Touch(level.player, level.sign);
		Assert.Equal(2, player.audio.played.Count);
		Run(2.25f);
		Engine.Touch(level.player, level.sign);
		Assert.Equal(2, player.audio.played.Count);
	}

	[Fact]
	public void TheConsoleScrollsDownHoldsScrollsBackAndHides(){
		Run(0.125f);
		var backdrop = console.guiBackdrop.renderer;
		Assert.False(console.textMesh.renderer.enabled);
		Assert.False(backdrop.enabled);
		console.UpdateText("hello");
		Assert.True(console.textMesh.renderer.enabled);
		Assert.True(backdrop.enabled);
		Assert.Equal("hello", console.textMesh.text);
		Run(0.75f);
		// The console is down at y 2 after 0.75 s and still there 4.625 s after the text. It is
		// back at 10 a second later with the backdrop still on, and hidden a second after that.
		Assert.Equal(2, level.console.transform.position.y);
		Run(3.875f);
		Assert.Equal(2, level.console.transform.position.y);
		Run(1);
		Assert.Equal(10, level.console.transform.position.y);
		Assert.True(backdrop.enabled);
		Run(1);
		Assert.False(console.textMesh.renderer.enabled);
		Assert.False(backdrop.enabled);
	}

	[Fact]
	public void ANewTextWhileShownSwapsTheTextAndRestartsTheHold(){
		Run(0.125f);
		console.UpdateText("hello");
		Run(1.875f);
		console.UpdateText("again");
		Assert.Equal("again", console.textMesh.text);
		// At 5.625 s after "hello" the console is still down, whereas a single text has it back at
		// 10 by then, so the second text restarted the hold.
		Run(3.75f);
		Assert.Equal(2, level.console.transform.position.y);
		Run(2);
		Assert.Equal(10, level.console.transform.position.y);
		Assert.False(console.textMesh.renderer.enabled);
	}
}
