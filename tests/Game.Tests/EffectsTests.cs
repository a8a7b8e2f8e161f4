/*
 * Drives the race scene on the engine's simulated clock and checks its camera, HUD and effects.
 * Each test opens the race, advances time with Engine.Run, Frame or Frames, then finds objects by
 * name and inspects their transforms, sprites, renderers or textures. Time steps are chosen to
 * fall just before and just after each effect switches, and each test ends by asserting the engine
 * logged no errors.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The camera, HUD and effects of the race scene.
public class EffectsTests : GameTest
{
	[Fact]
	public void ChaseCameraFollowsTheBikeAndEscapeQuits()
	{
		Race.Open();
		GameObject cam = RaceScene.Activate("chasecamera");
		Vector3 stood = cam.transform.position;
		// For the first half second the camera must stay where it was placed; by 1.1 s in total it
		// has started following.
		Engine.Run(0.5f);
		Assert.Equal(stood, cam.transform.position);
		Engine.Run(0.6f);
		// With the bike at (20, 1, 5), one frame later the camera is at (21, 3, -1). That is a
		// fixed offset of (1, 2, -6) with no easing.
		GameObject.Find("mopo").transform.position = new Vector3(20, 1, 5);
		Engine.Frame();
		Assert.Equal(new Vector3(21, 3, -1), cam.transform.position);
		Race.Escape();
		Assert.True(Engine.QuitRequested);
		NoErrors();
	}

	[Fact]
	public void RearViewTurnsAwayFromItsTarget()
	{
		Race.Open();
		Engine.Frame();
		Vector3 facing = GameObject.Find("rearview").transform.localRotation * Vector3.forward;
		// A local forward within 1e-4 of (0, 0, -1) means the rear view faces straight back from
		// its target.
		Assert.True(Vector3.Distance(facing, new Vector3(0, 0, -1)) < 1e-4f);
		NoErrors();
	}

	[Fact]
	public void PushPointStaysPinnedAndFindsTheHelmet()
	{
		Race.Open();
		Engine.Run(1.1f);
		Assert.Equal(new Vector3(0, 1, 0), GameObject.Find("pushpoint").transform.position);
		Assert.Same(GameObject.Find("helmet"), Find<tyontopiste>("pushpoint").mopo);
		NoErrors();
	}

	[Fact]
	public void BlinkingImageCyclesItsSprites()
	{
		Race.Open();
		imagechange ic = Find<imagechange>("blink");
		Image image = ic.GetComponent<Image>();
		// The expected order is kuva2 by 0.22 s, kuva4 by 0.42 s, kuva3 by 0.62 s, and back to
		// kuva1 after a further 2.5 s.
		Engine.Run(0.22f);
		Assert.Same(ic.kuva2, image.sprite);
		Engine.Run(0.2f);
		Assert.Same(ic.kuva4, image.sprite);
		Engine.Run(0.2f);
		Assert.Same(ic.kuva3, image.sprite);
		Engine.Run(2.5f);
		Assert.Same(ic.kuva1, image.sprite);
		NoErrors();
	}

	[Fact]
	public void CoinsAndExplosionsRemoveThemselves()
	{
		Race.Open();
		Engine.Frame();
		var spawn = Find<bikespawn>("bikespawn");
		spawn.spawncoinswheelie();
		spawn.createexplosion();
		// The coin still exists at 1.0 s and is gone by 1.1 s. The explosion outlives it but is
		// gone within three more seconds.
		Engine.Run(1.0f);
		Assert.NotNull(GameObject.Find("coin(Clone)"));
		Engine.Run(0.1f);
		Assert.Null(GameObject.Find("coin(Clone)"));
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Engine.Run(3.0f);
		Assert.Null(GameObject.Find("explosion(Clone)"));
		NoErrors();
	}

	[Fact]
	public void FlareBlinksOnAndOff()
	{
		Race.Open();
		// The flare is lit at 0.43 s and dark again by 0.85 s.
		Engine.Run(0.43f);
		Assert.True(Find<MeshRenderer>("flare").enabled);
		Engine.Run(0.42f);
		Assert.False(Find<MeshRenderer>("flare").enabled);
		NoErrors();
	}

	[Fact]
	public void RotatorsTurnTheirObjects()
	{
		Race.Open();
		Engine.Frame();
		Quaternion rival = GameObject.Find("vastusmopo").transform.rotation;
		Engine.Frames(30);
		Assert.Equal(25f, GameObject.Find("turbine").transform.eulerAngles.y, 2);
		Assert.Equal(31f, GameObject.Find("fan").transform.eulerAngles.z, 2);
		Assert.NotEqual(Quaternion.identity, GameObject.Find("wheelrack 2").transform.localRotation);
		Assert.Equal(15.5f, GameObject.Find("showbike").transform.eulerAngles.y, 2);
		// The rival bike has no rotator, so its rotation must not change while the others turn.
		Assert.Equal(rival, GameObject.Find("vastusmopo").transform.rotation);
		NoErrors();
	}

	[Fact]
	public void MirrorImageCopiesTheRenderTexture()
	{
		Race.Open();
		Engine.Frame();
		Assert.Same(Find<RawImage>("renderimage").texture, Find<RawImage>("mirrorimage").texture);
		var rendered = new Texture2D(2, 2);
		Find<RawImage>("renderimage").texture = rendered;
		// The mirror may pick up the new texture a little later than the same frame; it must have
		// it within 1.05 s.
		Engine.Run(1.05f);
		Assert.Same(rendered, Find<RawImage>("mirrorimage").texture);
		NoErrors();
	}

	[Fact]
	public void StopAllFreezesPhysics()
	{
		Race.Open();
		RaceScene.Activate("stopall");
		Engine.Run(1f);
		// A zero time scale stops the rotators too, so the turbine still has its starting
		// rotation.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(Quaternion.identity, GameObject.Find("turbine").transform.rotation);
		NoErrors();
	}
}
