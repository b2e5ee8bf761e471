/*
 * Checks the scripts around the selection screen. These are the menu music object across level
 * loads and under its prefs, the level sky and fog chosen from SelectMission, the turning camera,
 * and the touch switch. Scenes builds a new Sound object each time mainmenu or the selection
 * screen loads.
 */
using UnityEngine;
using Xunit;

public class SceneTests : GameTest
{
	static AudioSource Music() => Sound.GetInstance().GetComponent<AudioSource>();

	[Fact]
	public void MusicKeepsOneSoundAcrossLoadsUntilTheSelectionScreenRemovesIt()
	{
		Scenes.Open("mainmenu");
		Scenes.Frame();
		Sound kept = Sound.GetInstance();
		Assert.True(Music().isPlaying && Music().loop);
		Scenes.Open("L1");
		// No frame runs between these loads, so the extra Sound each mainmenu build adds is gone
		// by the end of its Awake.
		Scenes.Open("mainmenu");
		Assert.Same(kept, Object.FindObjectsOfType<Sound>().Single());
		Scenes.Open(Scenes.Selection);
		// Opening the selection screen leaves no Sound at all, not even the one carried over.
		Assert.Empty(Object.FindObjectsOfType<Sound>());
		Scenes.Open("mainmenu");
		Scenes.Frame();
		// A fresh object is built once the old one is gone.
		Assert.NotSame(kept, Sound.GetInstance());
		Assert.True(Music().isPlaying);
	}

	[Fact]
	public void PrefsSilenceTheMusicAndTheButtonSound()
	{
		PlayerPrefs.SetInt("BackSound", 1);
		PlayerPrefs.SetInt("FX", 1);
		Scenes.Open("mainmenu");
		Scenes.Frame();
		Assert.False(Music().isPlaying);
		// Play_BackGround is expected to start the music even with BackSound set.
		Sound.GetInstance().Play_BackGround();
		Assert.True(Music().isPlaying);
		Sound.GetInstance().Stop_Background();
		Assert.False(Music().isPlaying);
		Sound.GetInstance().Play_FxSound();
		Assert.DoesNotContain("button_Sound", Host.played);
		PlayerPrefs.SetInt("FX", 0);
		Sound.GetInstance().Play_FxSound();
		Assert.Contains("button_Sound", Host.played);

		PlayerPrefs.SetInt("Music", 1);
		// Destroy acts at once, so the next mainmenu build makes a new Sound, and with Music at 1
		// its music is expected not to loop.
		Object.Destroy(Sound.GetInstance().gameObject);
		Scenes.Open("mainmenu");
		Scenes.Frame();
		Assert.False(Music().loop);
	}

	[Fact]
	public void MissionSkyAndFogFollowTheSelectedMission()
	{
		PlayerPrefs.SetInt("SelectMission", 6);
		Scenes.Open("L6");
		Scenes.Frame();
		// The names come from Scenes filling each Material field with an asset named after the
		// field.
		Assert.Equal("defaultSkybox", RenderSettings.skybox.name);
		Assert.True(RenderSettings.fog);
		PlayerPrefs.SetInt("SelectMission", 8);
		Scenes.Open("L8");
		Scenes.Frame();
		Assert.Equal("withoutFog_Skybox", RenderSettings.skybox.name);
		Assert.False(RenderSettings.fog);
	}

	[Fact]
	public void CameraTurnsAboutYEachFrame()
	{
		Scenes.Open(Scenes.Selection);
		Scenes.Frame();
		Scenes.Frame();
		// Two 0.5 s frames leave the y angle at 5 degrees; Rotate keeps it below 360.
		Assert.Equal(5, Object.FindObjectsOfType<cameraMovement>()[0].transform.eulerAngles.y);
	}

	[Fact]
	public void TouchInputTurnsMultiTouchOnAndReadsTouches()
	{
		Scenes.Open(Scenes.Selection);
		Object.FindObjectsOfType<mobilebuttons>()[0].forMobile = true;
		Input.touches = new Touch[2];
		// Host.Reset does not restore Input.touches, so these two touches stay set for later
		// tests.
		Scenes.Frame();
		Assert.True(Input.multiTouchEnabled);
	}
}
