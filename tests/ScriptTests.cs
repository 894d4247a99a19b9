/*
 * Checks with xUnit how the help slider scrolls, how the splash times, fades and scales its
 * images, and which zombie groups each mission count switches on. The helpers play one frame at a
 * time: MouseFrame sets the mouse and then calls Update, and GuiFrame calls Update and then OnGUI
 * for a layout and a repaint event. Each test first resets the static state it reads.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one after another.
public class ScriptTests
{
	static void MouseFrame(SliderHelp slider, bool held, float y)
	{
		Input.SetMouse(held, new Vector3(0, y, 0));
		slider.SendMessage("Update");
	}

	// A new SliderHelp, with the left button pressed at y after a frame with it up.
	static SliderHelp PressAt(float y)
	{
		var slider = new SliderHelp();
		MouseFrame(slider, false, y);
		// The frame with the button up makes this held frame a fresh press, and the tests expect a
		// press to move nothing.
		MouseFrame(slider, true, y);
		return slider;
	}

	[Fact]
	public void DraggingTheMouseScrollsTheHelpWindow()
	{
		HelpWindow.topSize = -52;
		var slider = PressAt(100);
		MouseFrame(slider, true, 110);
		// Each held frame moves topSize by 80 whatever the pixel distance: down as y rises (110,
		// 130) and back up as y falls (120).
		Assert.Equal(-132, HelpWindow.topSize);
		MouseFrame(slider, true, 130);
		Assert.Equal(-212, HelpWindow.topSize);
		MouseFrame(slider, true, 120);
		Assert.Equal(-132, HelpWindow.topSize);
	}

	[Fact]
	public void HelpScrollStopsAtBothBounds()
	{
		HelpWindow.topSize = -52;
		var slider = PressAt(100);
		MouseFrame(slider, true, 90);
		// Moving up from -52 leaves it at -52, but from -1790 one rise still reaches -1870, and
		// the next rise leaves it there.
		Assert.Equal(-52, HelpWindow.topSize);
		HelpWindow.topSize = -1790;
		MouseFrame(slider, true, 100);
		Assert.Equal(-1870, HelpWindow.topSize);
		MouseFrame(slider, true, 110);
		Assert.Equal(-1870, HelpWindow.topSize);
	}

	[Fact]
	public void PressFrameAndFreeMouseDoNotScroll()
	{
		HelpWindow.topSize = -500;
		var slider = PressAt(100);
		MouseFrame(slider, false, 300);
		MouseFrame(slider, false, 50);
		// Frames with the button up do not scroll, and holding it again at 500 is a new press, so
		// topSize stays -500.
		MouseFrame(slider, true, 500);
		Assert.Equal(-500, HelpWindow.topSize);
	}

	static Splash StartSplash(int width, int height)
	{
		Screen.width = width;
		Screen.height = height;
		Application.loadedLevelName = null;
		var splash = new Splash {
			imageOne = new Texture2D(1, 1), imageTwo = new Texture2D(1, 1), imageThree = new Texture2D(1, 1) };
		splash.SendMessage("Start");
		// At half a second a frame, 22 frames reach 11 s.
		Time.deltaTime = 0.5f;
		return splash;
	}

	static void GuiFrame(Splash splash)
	{
		GUI.drawn.Clear();
		splash.SendMessage("Update");
		foreach (var type in new[] { EventType.Layout, EventType.Repaint }) {
			Event.current.type = type;
			splash.SendMessage("OnGUI");
		}
	}

	[Fact]
	public void SplashShowsThreeImagesThenLoadsMainMenu()
	{
		var splash = StartSplash(1920, 1080);
		var firstDrawn = new Dictionary<Texture2D, float>();
		for (int frame = 0; frame < 22; frame++) {
			GuiFrame(splash);
			foreach (var d in GUI.drawn)
				firstDrawn.TryAdd(d.texture, splash.systemTime);
		}
		// Records the time each image is first drawn, so the images start at 0.5, 3.5 and 7.5 s.
		Assert.Equal(new[] { 0.5f, 3.5f, 7.5f },
			new[] { splash.imageOne, splash.imageTwo, splash.imageThree }.Select(t => firstDrawn[t]));
		Assert.Null(Application.loadedLevelName); // at 11 s
		GuiFrame(splash);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void SplashScalesTheDesignCanvasToTheScreen()
	{
		var splash = StartSplash(960, 540);
		GuiFrame(splash);
		// 960 by 540 against a 1920 by 1080 canvas gives half scale on both axes.
		Assert.Equal(0.5f, GUI.matrix[0, 0]);
		Assert.Equal(0.5f, GUI.matrix[1, 1]);
	}

	[Fact]
	public void SplashFadesImageOneInOverSixSecondsThenOut()
	{
		var splash = StartSplash(1920, 1080);
		for (int frame = 0; frame < 3; frame++)
			GuiFrame(splash);
		Assert.Equal(0.25f, GUI.drawn.Single().color.a); // 4.5 of 6 s left
		for (int frame = 3; frame < 12; frame++)
			GuiFrame(splash);
		// At 6 s image one is drawn twice, at full alpha and at half, and two frames later it is
		// gone.
		Assert.Equal(new[] { 1f, 0.5f }, GUI.drawn.Where(d => d.texture == splash.imageOne).Select(d => d.color.a));
		GuiFrame(splash);
		GuiFrame(splash);
		Assert.DoesNotContain(GUI.drawn, d => d.texture == splash.imageOne);
	}

	static (SwitchZombies, GameObject[]) StartZombies()
	{
		var zombies = new SwitchZombies();
		foreach (var field in typeof(SwitchZombies).GetFields())
			field.SetValue(zombies, new GameObject(field.Name));
		zombies.SendMessage("Start");
		return (zombies, typeof(SwitchZombies).GetFields().Select(f => (GameObject)f.GetValue(zombies)).ToArray());
	}

	/// <summary>
	/// Drops the first 12 characters of each field name, leaving suffixes such as 01_4.
	/// </summary>
	static string[] Active(GameObject[] groups) => groups.Where(g => g.activeSelf).Select(g => g.name.Substring(12)).ToArray();

	[Fact]
	public void MissionCountSwitchesItsZombieGroupsOn()
	{
		var (zombies, groups) = StartZombies();
		// Start switches every group off; groups switched on for an earlier count stay on.
		Assert.Empty(Active(groups));
		Missions.MissionsCount = 0;
		zombies.SendMessage("Update");
		Assert.Equal(new[] { "01_1", "01_2", "01_3", "01_4" }, Active(groups));
		Missions.MissionsCount = 3;
		zombies.SendMessage("Update");
		Assert.Equal(new[] { "01_1", "01_2", "01_3", "01_4", "04_1", "04_2", "04_3" }, Active(groups));
		Missions.MissionsCount = 4;
		zombies.SendMessage("Update");
		Assert.Equal(new[] { "01_1", "01_2", "01_3", "01_4", "04_1", "04_2", "04_3", "05_1" }, Active(groups));
	}

	[Fact]
	public void MissionCountOutsideZeroToFourSwitchesNothingOn()
	{
		var (zombies, groups) = StartZombies();
		Missions.MissionsCount = 5;
		zombies.SendMessage("Update");
		// A count of 5 switches on nothing, not even the groups for 0.
		Assert.Empty(Active(groups));
	}
}
