/*
 * Clicks through the mission-selection screen on a 2048x960 screen. The tests check the browse
 * order, the lock rules, the level that play loads, the music removal and the preview. Each click
 * lands on the centre of a button drawn in the last frame. Scenes then runs two frames, so the
 * asserts see the redrawn screen.
 */
using UnityEngine;
using Xunit;

public class MissionSelectionTests : GameTest
{
	// A screen that is not 1024x768, so the buttons are clicked where the GUI matrix puts them.
	static void OpenScreen()
	{
		Screen.width = 2048;
		Screen.height = 960;
		Scenes.Open(Scenes.Selection);
		Scenes.Frame();
	}

	/// <summary>
	/// True when the last OnGUI pass drew anything with that style.
	/// </summary>
	static bool Drawn(string style) => Host.drawn.Any(d => d.style == style);

	[Fact]
	public void ArrowsBrowseInMissionOrder()
	{
		OpenScreen();
		// At position 1 there is nothing before, so no previous button is drawn.
		Assert.False(Drawn("previous"));
		List<int> missions = new List<int>();
		while (Scenes.Click("next")) missions.Add(Main_Menu.missionNumber);
		Assert.Equal(new[] { 5, 2, 6, 3, 7, 4, 8 }, missions);
		Assert.Equal(8, Main_Menu.missionAlter);
		Scenes.Click("previous");
		Assert.Equal(4, Main_Menu.missionNumber);
		// The pref keeps the browse position, 7, not mission 4.
		Assert.Equal(7, PlayerPrefs.GetInt("Mission"));
		// Seven next clicks and one previous click make the eight button sounds.
		Assert.Equal(8, Host.played.Count(p => p == "buttonSound"));
		PlayerPrefs.SetInt("FX", 1);
		Scenes.Click("previous");
		// With FX set to 1, the click adds no sound.
		Assert.Equal(8, Host.played.Count);
	}

	[Fact]
	public void LockedMissionWarnsForTwoSecondsAndMissionOneAlwaysPlays()
	{
		OpenScreen();
		Scenes.Click("next");
		Scenes.Click("next");
		Assert.True(Scenes.Click("lockedTexture"));
		Assert.Contains(Host.drawn, d => d.text == "CLEAR PREVIOUS MISSION");
		// The click is taken in the first of Click's two frames. At 1.5 s the warning is still
		// drawn; one more frame, at 2 s, and it is gone.
		Scenes.Wait(1);
		Assert.Contains(Host.drawn, d => d.text == "CLEAR PREVIOUS MISSION");
		Scenes.Wait(0.5f);
		Assert.DoesNotContain(Host.drawn, d => d.text == "CLEAR PREVIOUS MISSION");
		Scenes.Click("previous");
		Scenes.Click("previous");
		// Mission 1 loads with no unlock pref set.
		Assert.True(Scenes.Click("playLevel"));
		Assert.Equal("L1", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectMission"));
	}

	[Fact]
	public void MissionFiveOpensOnlyWithMissionOneCleared()
	{
		PlayerPrefs.SetInt("Level_5_8", 1);
		OpenScreen();
		Scenes.Click("next");
		Assert.False(Drawn("playLevel"));
		PlayerPrefs.SetInt("Level_1_8", 1);
		// The frame redraws the screen with the new pref, so the play button can be clicked.
		Scenes.Frame();
		Assert.True(Scenes.Click("playLevel"));
		Assert.Equal("L5", Application.loadedLevelName);
		Assert.Equal(5, PlayerPrefs.GetInt("SelectMission"));
	}

	[Fact]
	public void BackLeavesForTheMainMenuAndEnteringRemovesTheMenuMusic()
	{
		OpenScreen();
		// Scenes builds a tagged Sound object before the screen, so this checks that opening the
		// screen removed it.
		Assert.Null(GameObject.FindGameObjectWithTag("Sound"));
		Assert.True(Scenes.Click("backButton"));
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void PreviewShowsTheBrowsedMissionAndItsSky()
	{
		OpenScreen();
		MissionController controller = Object.FindObjectsOfType<MissionController>()[0];
		Scenes.Click("next");
		Assert.Equal(new[] { false, true, false, false, false, false, false, false }, controller.missions.Select(m => m.activeSelf));
		// Position 2 shows Mission2, index 1, and its own skybox material.
		Assert.Same(controller.skyboxs[1], RenderSettings.skybox);
	}
}
