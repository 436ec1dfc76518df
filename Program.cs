// Does what the engine would: builds the levels, sends Awake, Start and Update, and feeds typed input.
using System;
using Taldatra;
using UnityEngine;

ZonkyQuackDittle.hi();
// Both are assigned only when level 0's builder runs, which LoadLevel(0) below triggers; the input
// loop reads them on every line, even after another level is loaded.
MyFPSInputController fps = null;
MyPlatformInputController platform = null;
Application.levels.Add(() =>
{
	GameObject zonky = new GameObject(), fpsObject = new GameObject(), platformObject = new GameObject();
	zonky.AddComponent<ZonkyQuackDittle>();
	fpsObject.AddComponent<MyCharacterMotor>();
	fps = fpsObject.AddComponent<MyFPSInputController>();
	platformObject.AddComponent<MyCharacterMotor>();
	platform = platformObject.AddComponent<MyPlatformInputController>();
	return new[] { zonky, fpsObject, platformObject };
});
Application.levels.Add(() =>
{
	GameObject reload = new GameObject();
	reload.AddComponent<reloadgame>();
	return new[] { reload };
});
Application.LoadLevel(0);
// The order here is the order of the numbers on a typed line: "1 10 0 1" sets Mouse 0 to 1, Mouse
// Y to 10, Horizontal to 0 and Jump to 1.
string[] inputs = { "Mouse 0", "Mouse Y", "Horizontal", "Jump" };
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ');
	if (line == "icon down")
	{
		fps.StartLookDrag();
		platform.StartLookDrag();
	}
	else if (line == "icon up")
	{
		fps.StopLookDrag();
		platform.StopLookDrag();
	}
	else if (words[0] == "load")
		Application.LoadLevel(int.Parse(words[1]));
	else
	{
		for (int i = 0; i < inputs.Length; i++)
			Input.state[inputs[i]] = float.Parse(words[i]);
		// Each numeric line is one frame: every object of the loaded level gets one Update after
		// the input state is set.
		foreach (GameObject gameObject in Application.objects)
			gameObject.SendMessage("Update");
		Console.WriteLine($"FPS {fps.transform.position} Platform {platform.transform.position}");
	}
}
