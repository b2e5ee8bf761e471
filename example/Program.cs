/*
 * Drives the mission-selection screen and the levels from command-line tokens. Each action is read
 * with its arguments and applied through Scenes or PlayerPrefs. A printout of the resulting state
 * follows each action. Scenes steps the frames, so Print only reads what the last frame left in
 * Host and in the objects. Print also empties Host.played, so each printout lists just the clips
 * started since the one before.
 */
using UnityEngine;
using Object = UnityEngine.Object;

// The start: plays the game's screens as Unity would, from the actions given:
// set KEY VALUE, click STYLE, wait SECONDS, hit NAME. The screen is printed after each.
Scenes.Open(Scenes.Selection);
Scenes.Frame();
Print("start");
for (int i = 0; i < args.Length; i++)
{
	string action = args[i];
	// Every action takes the next token as its argument, or an empty string at the end; set also
	// takes the token after that, so "set Music 1" uses three tokens.
	string arg = i + 1 < args.Length ? args[++i] : "";
	// When set has no third token, or it is not an integer, no branch matches and the action is
	// reported unknown.
	if (action == "set" && i + 1 < args.Length && int.TryParse(args[++i], out int value))
	{
		PlayerPrefs.SetInt(arg, value);
		// The frame lets the scripts read the new pref before the screen is printed.
		Scenes.Frame();
		Print($"set {arg} {value}");
	}
	else if (action == "click")
	{
		if (Scenes.Click(arg)) Print("click " + arg);
		else Console.WriteLine($"no button drawn with style '{arg}'");
	}
	else if (action == "wait" && float.TryParse(arg, out float seconds))
	{
		// Runs one 0.5 s frame per started half second: wait 1 runs two frames, wait 1.2 runs
		// three.
		Scenes.Wait(seconds);
		Print("wait " + arg);
	}
	else if (action == "hit")
	{
		// No frame runs after a hit, so the drawn list printed next is the one from before it.
		if (Scenes.Hit(arg)) Print("hit " + arg);
		else Console.WriteLine($"no enemy named '{arg}'");
	}
	else
	{
		Console.WriteLine($"unknown action '{action} {arg}'");
	}
}

static void Print(string action)
{
	Console.WriteLine($"> {action}");
	Console.WriteLine($"  scene {Application.loadedLevelName}, mission {Main_Menu.missionNumber} at position {Main_Menu.missionAlter}");
	foreach (Host.Drawn d in Host.drawn)
		Console.WriteLine($"  {d.kind} {d.rect} {(string.IsNullOrEmpty(d.text) ? d.style : d.text)}");
	foreach (MissionController controller in Object.FindObjectsOfType<MissionController>())
		Console.WriteLine("  preview " + string.Join(", ", controller.missions.Where(m => m.activeSelf).Select(m => m.name)));
	Console.WriteLine($"  sky {Host.Name(RenderSettings.skybox)}, fog {(RenderSettings.fog ? "on" : "off")}");
	foreach (cameraMovement camera in Object.FindObjectsOfType<cameraMovement>())
		Console.WriteLine($"  camera turned {camera.transform.eulerAngles.y} degrees; multi-touch {(Input.multiTouchEnabled ? "on" : "off")}");
	Console.WriteLine("  playing: " + string.Join(", ", Object.FindObjectsOfType<AudioSource>().Where(a => a.isPlaying).Select(a => Host.Name(a.clip) + (a.loop ? " (loop)" : ""))));
	Console.WriteLine("  played: " + string.Join(", ", Host.played));
	Host.played.Clear();
	Console.WriteLine($"  score {FPSInputController.score}");
	foreach (Hit_Body enemy in Object.FindObjectsOfType<Hit_Body>())
	{
		Animator animator = enemy.GetComponent<Animator>();
		// belt is checked before back, so an enemy with both flags is shown falling (belt).
		string fall = animator.GetBool("belt") ? " falling (belt)" : animator.GetBool("back") ? " falling (back)" : "";
		Console.WriteLine($"  enemy {enemy.gameObject.name}{fall}");
	}
}
