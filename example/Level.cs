/*
 * Builds the example scene in code, creating each object, placing it, adding its components and
 * filling the fields a scene file would carry. The console is built before the player so that
 * Player can hold its GuiConsoleText. The sign board is built before the sign so that MessageAlert
 * can drive its animation. Every new GameObject adds itself to Engine.objects, so constructing a
 * Level is all the setup that frames need.
 */
using UnityEngine;

// One level, built as a scene holds it: the objects, their components and the fields the inspector sets.
public class Level {

	/// <summary>
	/// These handles are for the host and the tests; the console's text and backdrop objects and
	/// the Global object are not kept.
	/// </summary>
	public GameObject player, console, key, door, sign, signBoard, readout, water, lowBlock, highBlock, walker;

	public Level(){
		var text = new GameObject("Console Text");
		text.AddComponent<TextMesh>();
		text.AddComponent<Renderer>();
		var backdrop = new GameObject("Console Backdrop");
		backdrop.AddComponent<Renderer>();
		console = new GameObject("Console");
		// The console rests at y 10; ItemTests sees it scroll down to 2 and come back to 10.
		console.transform.position = new Vector3(0, 10, 0);
		var consoleText = console.AddComponent<GuiConsoleText>();
		consoleText.textMesh = text.GetComponent<TextMesh>();
		consoleText.guiBackdrop = backdrop.transform;

		player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<CharacterController>();
		player.AddComponent<AudioSource>();
		player.AddComponent<Player>().guiConsoleText = consoleText;
		player.AddComponent<FPSWalker>();
		player.AddComponent<MouselessLook>();
		player.AddComponent<QuitOnEscape>();
		player.AddComponent<WalkSound>();

		key = new GameObject("Key") { tag = "Collectable" };
		key.transform.position = new Vector3(0, 0, -3);
		key.AddComponent<BoxCollider>();
		var collectable = key.AddComponent<Collectable>();
		// objectID 1 matches the door's objectID, and Player.myObjects keeps the pickup count
		// under that index.
		collectable.objectID = 1;
		collectable.objectName = "the brass key";
		collectable.soundFX = new AudioClip { name = "jingle" };

		door = new GameObject("Door");
		door.transform.position = new Vector3(0, 0, 6);
		door.AddComponent<BoxCollider>();
		var doorScript = door.AddComponent<Door>();
		doorScript.objectID = 1;
		// One key of ID 1 opens this door; ItemTests raises the need to 2 to see it fail.
		doorScript.quantityNeeded = 1;
		doorScript.soundFX = new AudioClip { name = "creak" };
		doorScript.failSoundFX = new AudioClip { name = "rattle" };

		signBoard = new GameObject("Sign Board");
		signBoard.AddComponent<Renderer>();
		var board = signBoard.AddComponent<AnimationManager2D>();
		// Idle sets no rowNumber and plays row 0 of the sheet, while Glow plays row 1.
		board.animations = new[] {
			new AnimationData { animName = "Idle", totalCells = 2, fps = 2 },
			new AnimationData { animName = "Glow", rowNumber = 1, totalCells = 4, fps = 8 } };
		sign = new GameObject("Sign");
		sign.transform.position = new Vector3(0, 0, 3);
		sign.AddComponent<BoxCollider>();
		var alert = sign.AddComponent<MessageAlert>();
		alert.animation2D = board;
		alert.messageText = "A locked door ahead.\nThe key lies behind you.";
		alert.soundFX = new AudioClip { name = "chime" };

		readout = new GameObject("Frame Rate");
		readout.AddComponent<GUIText>();
		readout.AddComponent<FramesPerSecondCounter>();

		water = new GameObject("Water");
		water.AddComponent<Renderer>();
		var scroll = water.AddComponent<ScrollUVs>();
		scroll.scrollSpeedX = 0.1f;
		scroll.scrollSpeedY = 0.05f;

		// Heights 0.5 and 3 fall on either side of BlockPiece's cut: SceneTests sees the high
		// block lose its colliders and the low one keep them.
		lowBlock = Block("Low Block", 0.5f);
		highBlock = Block("High Block", 3);

		walker = new GameObject("Walker");
		walker.transform.position = new Vector3(20, 0, 20);
		walker.AddComponent<CharMove>();

		new GameObject("Global").AddComponent<Global>();
	}

	static GameObject Block(string name, float y){
		var block = new GameObject(name);
		block.transform.position = new Vector3(-10, y, 0);
		block.AddComponent<MeshCollider>();
		block.AddComponent<BoxCollider>();
		block.AddComponent<CapsuleCollider>();
		block.AddComponent<BlockPiece>();
		return block;
	}
}
