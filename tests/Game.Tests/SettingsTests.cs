using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

// G13: settings and small panels.
public class SettingsTests : GameTest
{
	[Fact]
	public void MuteButtonMutesAndRemembers()
	{
		Sprite muted = new Sprite(), normal = new Sprite();
		mutesound m = null;
		Engine.BuildScene(() => { m = Make("mute", typeof(Image), typeof(mutesound)).GetComponent<mutesound>(); m.muted = muted; m.normal = normal; });
		Engine.Frame();
		m.changevoice();
		Assert.Equal(0f, AudioListener.volume);
		Assert.Same(normal, m.GetComponent<Image>().sprite);
		Assert.Equal(1, PlayerPrefs.GetInt("ismuted"));
		m.changevoice();
		Assert.Equal(1f, AudioListener.volume);
		Assert.Same(muted, m.GetComponent<Image>().sprite);
		m.changevoice();
		Engine.BuildScene(() => Make("mute", typeof(Image), typeof(mutesound)));
		Engine.Frame();
		Assert.Equal(0f, AudioListener.volume);
		NoErrors();
	}

	[Fact]
	public void GraphicsToggleSwitchesShadowsAfterASecond()
	{
		PlayerPrefs.SetInt("shadow2", 1);
		GameObject effects = null;
		shadowsettings s = null;
		Engine.BuildScene(() =>
		{
			s = Make("graphicsbutton", typeof(shadowsettings)).GetComponent<shadowsettings>();
			Label("graphicstext");
			Make("Directional Light", typeof(Light));
			effects = Make("effects", Make("Main Camera", typeof(Camera)));
			effects.SetActive(false);
		});
		Engine.Run(1.1f);
		Assert.Equal("Graphics:\nHigh", TextOf("graphicstext"));
		Assert.Equal(LightShadows.Hard, Find<Light>("Directional Light").shadows);
		Assert.True(effects.activeSelf);
		s.change();
		Assert.Equal("Graphics:\nLow", TextOf("graphicstext"));
		Assert.Equal(0, PlayerPrefs.GetInt("shadow2"));
		Engine.Run(1.1f);
		Assert.Equal(LightShadows.None, Find<Light>("Directional Light").shadows);
		Assert.False(effects.activeSelf);
		NoErrors();
	}

	[Fact]
	public void ExpertToggleSavesAndReloadsTheGarage()
	{
		PlayerPrefs.SetInt("expertmode", 1);
		PlayerPrefs.SetInt("mopo", 5);
		expertmodee e = null;
		Engine.BuildScene(() =>
		{
			e = Make("expert", typeof(expertmodee)).GetComponent<expertmodee>();
			Make("Toggle", typeof(Toggle));
			Make("gearbutton");
		}, 1);
		Engine.Frame();
		Assert.True(Find<Toggle>("Toggle").isOn);
		Assert.NotNull(GameObject.Find("gearbutton"));
		Find<Toggle>("Toggle").isOn = false;
		e.click();
		Assert.Equal(0, PlayerPrefs.GetInt("expertmode"));
		Engine.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		NoErrors();
	}

	[Fact]
	public void ExpertModeOffRemovesTheGearButton()
	{
		Engine.BuildScene(() => { Make("expert", typeof(expertmodee)); Make("Toggle", typeof(Toggle)); Make("gearbutton"); });
		Engine.Frame();
		Assert.Null(GameObject.Find("gearbutton"));
		Assert.False(Find<Toggle>("Toggle").isOn);
	}

	[Fact]
	public void MusicCyclesThroughThreeClipsOverLaunches()
	{
		AudioClip first = new AudioClip(), m1 = new AudioClip(), m2 = new AudioClip(), m3 = new AudioClip();
		System.Func<AudioClip> launch = () =>
		{
			musat m = null;
			Engine.BuildScene(() => { m = Make("music", typeof(AudioSource), typeof(musat)).GetComponent<musat>(); m.GetComponent<AudioSource>().clip = first; m.musa1 = m1; m.musa2 = m2; m.musa3 = m3; });
			Engine.Frame();
			Assert.True(m.GetComponent<AudioSource>().isPlaying);
			return m.GetComponent<AudioSource>().clip;
		};
		Assert.Same(first, launch());
		Assert.Same(m2, launch());
		Assert.Same(m3, launch());
		Assert.Same(m1, launch());
		NoErrors();
	}

	[Fact]
	public void HiddenPanelStaysHidden()
	{
		Engine.BuildScene(() => Make("tip", typeof(move)));
		Engine.Frame();
		Assert.Equal(Vector3.zero, GameObject.Find("tip").transform.position);
		Find<move>("tip").clickme();
		Assert.Equal(new Vector3(9999, 9999, 0), GameObject.Find("tip").transform.position);
		Engine.BuildScene(() => Make("tip", typeof(move)));
		Engine.Frame();
		Assert.Equal(new Vector3(9999, 9999, 0), GameObject.Find("tip").transform.position);
	}

	[Fact]
	public void RatePanelShowsOnceAfterManyWheelies()
	{
		PlayerPrefs.SetFloat("totalwheelies", 60000);
		Engine.BuildScene(() => Make("rate", typeof(rate)).transform.localPosition = new Vector3(5000, 0, 0));
		Engine.Frame();
		Assert.Equal(Vector3.zero, GameObject.Find("rate").transform.localPosition);
		Find<rate>("rate").openmylink();
		Engine.Frame();
		Assert.Single(Engine.OpenedUrls);
		Assert.Null(GameObject.Find("rate"));
		Engine.BuildScene(() => Make("rate", typeof(rate)));
		Engine.Frames(2);
		Assert.Null(GameObject.Find("rate"));
		NoErrors();
	}

	[Fact]
	public void CoinOfferPanelAndRefillPurchase()
	{
		Engine.BuildScene(() =>
		{
			Make("offer", typeof(coinoffer));
			Make("coinoffers");
			Make("shopmenu").transform.localPosition = new Vector3(9999, 0, 0);
			Make("restart", typeof(restart));
		}, 1);
		Engine.Frame();
		coinoffer c = Find<coinoffer>("offer");
		c.openshop();
		Assert.Equal(new Vector3(9990, 9990, 0), GameObject.Find("coinoffers").transform.localPosition);
		Assert.Equal(new Vector3(0, -20, 0), GameObject.Find("shopmenu").transform.localPosition);
		PlayerPrefs.SetInt("coins", 9999);
		c.buygas();
		Engine.Frame();
		Assert.Equal(9999, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		PlayerPrefs.SetInt("coins", 12000);
		c.buygas();
		Engine.Frame();
		Assert.Equal(2000, PlayerPrefs.GetInt("coins"));
		Assert.Equal(5, PlayerPrefs.GetInt("howmany"));
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		NoErrors();
	}

	[Fact]
	public void PressedButtonTurnsGreyWithItsChild()
	{
		Engine.BuildScene(() => { var b = Make("button", typeof(Image), typeof(nappivari)); Make("icon", b, typeof(Image)); b.GetComponent<nappivari>().childtoo = 1; });
		Engine.Frame();
		Find<nappivari>("button").clicknow();
		Assert.Equal(Color.grey, Find<Image>("button").color);
		Assert.Equal(Color.grey, Find<Image>("icon").color);
		Find<nappivari>("button").clicknow2();
		Assert.Equal(Color.white, Find<Image>("icon").color);
		NoErrors();
	}
}
