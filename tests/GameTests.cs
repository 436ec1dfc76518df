/*
 * Checks the controllers and the motor by sending messages by hand instead of through a level.
 * Frame sets all four input axes and then sends one Update, so each call is one frame; Character
 * builds an object with a motor and one controller and sends Awake; Printed captures what an
 * action writes to the console. Input.state and Application.levels are static, so their values are
 * shared across tests.
 */
using System;
using System.IO;
using Taldatra;
using UnityEngine;
using Xunit;

public class GameTests
{
	static void Frame(GameObject character, float mouse, float mouseY, float horizontal, float jump)
	{
		Input.state["Mouse 0"] = mouse;
		Input.state["Mouse Y"] = mouseY;
		Input.state["Horizontal"] = horizontal;
		Input.state["Jump"] = jump;
		character.SendMessage("Update");
	}

	static string Printed(Action action)
	{
		StringWriter output = new StringWriter();
		// The action's console output goes into the writer, and Trim drops the trailing line break
		// so the text compares exactly.
		Console.SetOut(output);
		action();
		return output.ToString().Trim();
	}

	static GameObject Character<T>(out MyCharacterMotor motor) where T : MonoBehaviour, new()
	{
		GameObject character = new GameObject();
		motor = character.AddComponent<MyCharacterMotor>();
		character.AddComponent<T>();
		// Awake is sent only after both the motor and the controller are on the object.
		character.SendMessage("Awake");
		return character;
	}

	[Fact]
	public void HiPrintsWithoutAnInstance()
	{
		Assert.Equal("Taldatra says hi", Printed(ZonkyQuackDittle.hi));
	}

	[Fact]
	public void ZonkyQuackDittlePrintsOnStart()
	{
		GameObject zonky = new GameObject();
		zonky.AddComponent<ZonkyQuackDittle>();
		Assert.Equal("Zonked", Printed(() => zonky.SendMessage("Start")));
	}

	[Fact]
	public void ReloadgameLoadsLevelZeroOnStart()
	{
		GameObject levelZero = new GameObject();
		Application.levels = new() { () => new[] { levelZero } };
		GameObject reload = new GameObject();
		reload.AddComponent<reloadgame>();
		reload.SendMessage("Start");
		Assert.Same(levelZero, Application.objects[0]);
	}

	[Fact]
	public void FPSControllerWalksFromTheThirdPressedFrame()
	{
		GameObject character = Character<MyFPSInputController>(out MyCharacterMotor motor);
		// The quaternion (0, 1, 0, 0) is a 180° turn about y, so forward becomes -z, hence the
		// negative z values below.
		character.transform.rotation = new Quaternion(0, 1, 0, 0);
		Frame(character, 1, 10, 0, 0);
		Frame(character, 1, 10, 0, 0);
		Assert.Equal(Vector3.zero, motor.inputMoveDirection);
		// Speed 0.5 moves at 0.25, turned half round from forward.
		Frame(character, 1, 10, 0, 0);
		Assert.Equal(new Vector3(0, 0, -0.25f), motor.inputMoveDirection);
		Frame(character, 1, 10, 0, 0);
		Frame(character, 1, 10, 0, 0);
		Assert.Equal(new Vector3(0, 0, -1), motor.inputMoveDirection);
		Frame(character, 0, 0, 0, 0);
		Assert.Equal(Vector3.zero, motor.inputMoveDirection);
	}

	[Fact]
	public void JumpButtonJumpsAndLands()
	{
		GameObject character = Character<MyPlatformInputController>(out _);
		Frame(character, 0, 0, 0, 1);
		Frame(character, 0, 0, 0, 0);
		Assert.True(character.transform.position.y > 0);
		// Landing sets y to exactly 0, so after enough falling frames the position equals
		// Vector3.zero with no tolerance.
		for (int i = 0; i < 100; i++)
			Frame(character, 0, 0, 0, 0);
		Assert.Equal(Vector3.zero, character.transform.position);
	}

	[Fact]
	public void MotorMovesTheCharacter()
	{
		GameObject character = new GameObject();
		MyCharacterMotor motor = character.AddComponent<MyCharacterMotor>();
		motor.inputMoveDirection = new Vector3(1, 0, 0);
		character.SendMessage("Update");
		// One Update with no jump leaves y at 0: gravity makes the vertical speed negative, y
		// drops below 0 and is set back to 0.
		Assert.Equal(new Vector3(motor.WalkingSpeed * Time.deltaTime, 0, 0), character.transform.position);
	}

	[Fact]
	public void LookDragStopsWalking()
	{
		GameObject fps = Character<MyFPSInputController>(out MyCharacterMotor fpsMotor);
		for (int i = 0; i < 3; i++)
			Frame(fps, 1, 10, 0, 1);
		fps.SendMessage("StartLookDrag");
		Frame(fps, 1, 10, 0, 1);
		Assert.Equal((Vector3.zero, false), (fpsMotor.inputMoveDirection, fpsMotor.inputJump));
		GameObject platform = Character<MyPlatformInputController>(out MyCharacterMotor platformMotor);
		for (int i = 0; i < 3; i++)
			Frame(platform, 1, 10, 0, 0);
		platform.SendMessage("StartLookDrag");
		Frame(platform, 1, 10, 0, 0);
		Assert.Equal(new Vector3(0, 0, 1), platformMotor.inputMoveDirection);
		// Per these asserts, the platform controller keeps a walk that began before the drag, but
		// once the mouse is released a drag frame gives no movement and no jump.
		Frame(platform, 0, 0, 1, 1);
		Frame(platform, 1, 10, 1, 1);
		Assert.Equal((Vector3.zero, false), (platformMotor.inputMoveDirection, platformMotor.inputJump));
	}
}
