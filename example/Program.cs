// The start: plays the engine's part for the scripts in src/, through the stand-in in stubs/.
// It creates the objects, fills their public fields as the Inspector would, calls Start, then
// Update and OnGUI frame by frame, and prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;

string job = args.Length > 0 ? args[0] : "";
float[] numbers = args.Skip(1).Select(float.Parse).ToArray();
if (job == "splash" && numbers.Length == 2) {
	Screen.width = (int)numbers[0];
	Screen.height = (int)numbers[1];
	var splash = new Splash {
		// blank placeholders for the missing art
		imageOne = new Texture2D(1920, 1080) { name = "imageOne" },
		imageTwo = new Texture2D(1920, 1080) { name = "imageTwo" },
		imageThree = new Texture2D(1920, 1080) { name = "imageThree" },
	};
	splash.SendMessage("Start");
	Time.deltaTime = 1 / 32f; // a fixed step, exact in binary
	for (int frame = 1; Application.loadedLevelName == null; frame++) {
		GUI.drawn.Clear();
		splash.SendMessage("Update");
		foreach (var type in new[] { EventType.Layout, EventType.Repaint }) {
			Event.current.type = type;
			splash.SendMessage("OnGUI");
		}
		if (frame % 32 == 0)
			Console.WriteLine($"t={splash.systemTime:0.00}s scale={GUI.matrix[0, 0]:0.###}x{GUI.matrix[1, 1]:0.###} "
				+ string.Join(" ", GUI.drawn.Select(d => $"{d.texture.name}:alpha={d.color.a:0.00}")));
	}
	Console.WriteLine($"t={splash.systemTime:0.00}s loaded level {Application.loadedLevelName}");
}
else if (job == "help") {
	var slider = new SliderHelp();
	foreach (float y in numbers) {
		Input.SetMouse(true, new Vector3(0, y, 0));
		slider.SendMessage("Update");
		Console.WriteLine($"mouse y={y} topSize={HelpWindow.topSize}");
	}
}
else if (job == "zombies") {
	var zombies = new SwitchZombies();
	foreach (var field in typeof(SwitchZombies).GetFields())
		field.SetValue(zombies, new GameObject(field.Name));
	zombies.SendMessage("Start");
	var groups = typeof(SwitchZombies).GetFields().Select(f => (GameObject)f.GetValue(zombies)).ToArray();
	foreach (float count in numbers) {
		Missions.MissionsCount = (int)count;
		zombies.SendMessage("Update");
		Console.WriteLine($"MissionsCount={count} active: " + string.Join(" ", groups.Where(g => g.activeSelf).Select(g => g.name)));
	}
}
else {
	Console.WriteLine("usage: splash WIDTH HEIGHT | help Y1 Y2 ... | zombies N1 N2 ...");
	return 1;
}
return 0;
