/*
 * Drives the garage scene through the test engine and checks its settings controls: mute, graphics
 * quality, menu music rotation, a hideable tip, a rate prompt and button tinting. Each test loads
 * scene 0, acts on components found by object name, then checks engine state, saved preferences
 * and that no errors were logged. Several tests reload the scene to show that a choice survives a
 * relaunch.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Settings and small panels of the garage.
public class SettingsTests : GameTest
{
	/// <summary>
	/// Loads scene 0 and runs one frame so the scene's start-up code has run before anything is
	/// inspected.
	/// </summary>
	static void Garage()
	{
		Engine.LoadScene(0);
		Engine.Frame();
	}

	[Fact]
	public void MuteButtonMutesAndRemembers()
	{
		Garage();
		var m = Find<mutesound>("mutebutton");
		m.changevoice();
		Assert.Equal(0f, AudioListener.volume);
		Assert.Same(m.normal, m.GetComponent<Image>().sprite);
		Assert.Equal(1, PlayerPrefs.GetInt("ismuted"));
		m.changevoice();
		Assert.Equal(1f, AudioListener.volume);
		Assert.Same(m.muted, m.GetComponent<Image>().sprite);
		// Mutes again before reloading, so the reload checks that the muted state, not the
		// default, is restored.
		m.changevoice();
		Garage();
		Assert.Equal(0f, AudioListener.volume);
		Assert.Same(Find<mutesound>("mutebutton").normal, Find<Image>("mutebutton").sprite);
		NoErrors();
	}

	[Fact]
	public void GraphicsToggleSwitchesShadowsAfterASecond()
	{
		PlayerPrefs.SetInt("shadow2", 1);
		Engine.LoadScene(0);
		// Runs just over a second, because shadows are applied only after a delay.
		Engine.Run(1.1f);
		GameObject effects = GameObject.Find("Main Camera").transform.GetChild(0).gameObject;
		Assert.Equal("Graphics:\nHigh", TextOf("graphicstext"));
		Assert.Equal(LightShadows.Hard, Find<Light>("Directional Light").shadows);
		Assert.True(effects.activeSelf);
		Find<shadowsettings>("graphicsbutton").change();
		Assert.Equal("Graphics:\nLow", TextOf("graphicstext"));
		Assert.Equal(0, PlayerPrefs.GetInt("shadow2"));
		// Text and preference change at once, while the light and the camera's effects child
		// follow only after the delay.
		Engine.Run(1.1f);
		Assert.Equal(LightShadows.None, Find<Light>("Directional Light").shadows);
		Assert.False(effects.activeSelf);
		NoErrors();
	}

	[Fact]
	public void MusicCyclesThroughThreeClipsOverLaunches()
	{
		System.Func<string> launch = () =>
		{
			Garage();
			var music = Find<AudioSource>("music");
			Assert.True(music.isPlaying);
			return music.clip.name;
		};
		// The first launch plays garagemusic; each later launch moves to the next clip, wrapping
		// from musa3 back to musa1.
		Assert.Equal("garagemusic", launch());
		Assert.Equal("musa2", launch());
		Assert.Equal("musa3", launch());
		Assert.Equal("musa1", launch());
		NoErrors();
	}

	[Fact]
	public void HiddenPanelStaysHidden()
	{
		Garage();
		Assert.Equal(Vector3.zero, GameObject.Find("tip").transform.position);
		Find<move>("tip").clickme();
		// Hiding moves the tip far off-screen instead of deactivating it.
		Assert.Equal(new Vector3(9999, 9999, 0), GameObject.Find("tip").transform.position);
		Garage();
		Assert.Equal(new Vector3(9999, 9999, 0), GameObject.Find("tip").transform.position);
		NoErrors();
	}

	[Fact]
	public void RatePanelShowsOnceAfterManyWheelies()
	{
		// A wheelie total this high makes the rate panel appear on load.
		PlayerPrefs.SetFloat("totalwheelies", 60000);
		Garage();
		Assert.Equal(Vector3.zero, GameObject.Find("ratepanel").transform.localPosition);
		Find<rate>("ratepanel").openmylink();
		Engine.Frame();
		Assert.Single(Engine.OpenedUrls);
		Assert.Null(GameObject.Find("ratepanel"));
		Engine.LoadScene(0);
		// Two frames after reload give the panel time to appear if it were going to.
		Engine.Frames(2);
		Assert.Null(GameObject.Find("ratepanel"));
		NoErrors();
	}

	[Fact]
	public void PressedButtonTurnsGreyWithItsChild()
	{
		Garage();
		Find<nappivari>("startcompetion").clicknow();
		Assert.Equal(Color.grey, Find<Image>("startcompetion").color);
		Assert.Equal(Color.grey, Find<Image>("raceicon").color);
		Find<nappivari>("startcompetion").clicknow2();
		Assert.Equal(Color.white, Find<Image>("raceicon").color);
		NoErrors();
	}
}
