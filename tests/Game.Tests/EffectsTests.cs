using UnityEngine;
using UnityEngine.UI;
using Xunit;

// R11: camera, HUD and effects that need only the engine.
public class EffectsTests : GameTest
{
	[Fact]
	public void ChaseCameraFollowsTheBikeAndEscapeQuits()
	{
		Engine.BuildScene(() => { Make("Main Camera", typeof(kameraseuraa)); Make("mopo").transform.position = new Vector3(10, 0, 5); });
		Engine.Run(0.5f);
		Assert.Equal(Vector3.zero, GameObject.Find("Main Camera").transform.position);
		Engine.Run(0.6f);
		GameObject.Find("mopo").transform.position = new Vector3(20, 1, 5);
		Engine.Frame();
		Assert.Equal(new Vector3(21, 3, -1), GameObject.Find("Main Camera").transform.position);
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Engine.QuitRequested);
		NoErrors();
	}

	[Fact]
	public void RearViewTurnsAwayFromItsTarget()
	{
		Engine.BuildScene(() =>
		{
			var mirror = Make("mirror", typeof(RearLookAt)).GetComponent<RearLookAt>();
			mirror.target = Make("bike").transform;
			mirror.transform.localPosition = new Vector3(0, 0, -3);
		});
		Engine.Frame();
		Vector3 facing = GameObject.Find("mirror").transform.forward;
		Assert.True(Vector3.Distance(facing, new Vector3(0, 0, -1)) < 1e-4f);
		NoErrors();
	}

	[Fact]
	public void PushPointStaysPinnedAndFindsTheHelmet()
	{
		Engine.BuildScene(() => { Make("push", typeof(tyontopiste)).transform.position = new Vector3(5, 5, 5); Make("helmet"); });
		Engine.Run(1.1f);
		Assert.Equal(new Vector3(0, 1, 0), GameObject.Find("push").transform.position);
		Assert.Same(GameObject.Find("helmet"), Find<tyontopiste>("push").mopo);
		NoErrors();
	}

	[Fact]
	public void BlinkingImageCyclesItsSprites()
	{
		imagechange ic = null;
		Engine.BuildScene(() => { ic = Make("blink", typeof(Image), typeof(imagechange)).GetComponent<imagechange>(); ic.kuva1 = new Sprite(); ic.kuva2 = new Sprite(); ic.kuva3 = new Sprite(); ic.kuva4 = new Sprite(); });
		Engine.Run(0.22f);
		Assert.Same(ic.kuva2, ic.GetComponent<Image>().sprite);
		Engine.Run(0.2f);
		Assert.Same(ic.kuva4, ic.GetComponent<Image>().sprite);
		Engine.Run(0.2f);
		Assert.Same(ic.kuva3, ic.GetComponent<Image>().sprite);
		Engine.Run(2.5f);
		Assert.Same(ic.kuva1, ic.GetComponent<Image>().sprite);
		NoErrors();
	}

	[Fact]
	public void CoinsAndExplosionsRemoveThemselves()
	{
		Engine.BuildScene(() => { Make("coin", typeof(coinprefab)); Make("boom", typeof(explosion)); });
		Engine.Run(1.0f);
		Assert.NotNull(GameObject.Find("coin"));
		Engine.Run(0.1f);
		Assert.Null(GameObject.Find("coin"));
		Assert.NotNull(GameObject.Find("boom"));
		Engine.Run(3.0f);
		Assert.Null(GameObject.Find("boom"));
		NoErrors();
	}

	[Fact]
	public void FlareBlinksOnAndOff()
	{
		Engine.BuildScene(() => Make("flare", typeof(MeshRenderer), typeof(flarekoodi)).GetComponent<MeshRenderer>().enabled = false);
		Engine.Run(0.43f);
		Assert.True(Find<MeshRenderer>("flare").enabled);
		Engine.Run(0.42f);
		Assert.False(Find<MeshRenderer>("flare").enabled);
		NoErrors();
	}

	[Fact]
	public void RotatorsTurnTheirObjects()
	{
		Engine.BuildScene(() =>
		{
			Make("turbine", typeof(testirotatee));
			Make("fan", typeof(pyorii));
			var wheels = Make("wheels", typeof(pyoriirengas));
			for (int i = 0; i < 3; i++) Make("w" + i, wheels);
			Make("showbike", typeof(renderpyoritys)).GetComponent<renderpyoritys>().pyorii = 1;
			Make("stillbike", typeof(renderpyoritys));
		});
		Engine.Frames(30);
		Assert.Equal(25f, GameObject.Find("turbine").transform.eulerAngles.y, 2);
		Assert.Equal(30f, GameObject.Find("fan").transform.eulerAngles.z, 2);
		Assert.NotEqual(Quaternion.identity, GameObject.Find("w2").transform.localRotation);
		Assert.Equal(15f, GameObject.Find("showbike").transform.eulerAngles.y, 2);
		Assert.Equal(Quaternion.identity, GameObject.Find("stillbike").transform.rotation);
		NoErrors();
	}

	[Fact]
	public void MirrorImageCopiesTheRenderTexture()
	{
		var tex = new Texture2D(4, 4);
		Engine.BuildScene(() => { Make("renderimage", typeof(RawImage)).GetComponent<RawImage>().texture = tex; Make("copy", typeof(RawImage), typeof(RTtest)); });
		Engine.Frame();
		Assert.Same(tex, Find<RawImage>("copy").texture);
		var tex2 = new Texture2D(2, 2);
		Find<RawImage>("renderimage").texture = tex2;
		Engine.Run(1.05f);
		Assert.Same(tex2, Find<RawImage>("copy").texture);
		NoErrors();
	}

	[Fact]
	public void StopAllFreezesPhysics()
	{
		Engine.BuildScene(() => { Make("stop", typeof(stopall)); Make("turbine", typeof(testirotatee)); });
		Engine.Run(1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(Quaternion.identity, GameObject.Find("turbine").transform.rotation);
		NoErrors();
	}
}
