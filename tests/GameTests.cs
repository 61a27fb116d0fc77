using System.Linq;
using UnityEngine;
using Xunit;

// One class, as the stand-in keeps static state.
public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so each test starts from a fresh Scene; only the
	/// stub's static state carries over.
	/// </summary>
	Scene scene = new Scene ();

	/// <summary>
	/// The player is placed before Frame, so that frame's Update and trigger checks see the new
	/// place; y defaults to 300, and a kinematic body adds no motion on top.
	/// </summary>
	void FrameAt (float x, float y = 300) {
		scene.player.position = new (x, y, 0);
		scene.Frame ();
	}

	// The tiles' x, then the platforms'.
	float[] X () => scene.tiles.Concat (scene.platforms).Select (t => t.position.x).ToArray ();

	[Fact]
	public void CameraFollowsForwardOnly () {
		FrameAt (500);
		FrameAt (200);
		// The step back to 200 must leave the camera at 500, and the sky moves with it.
		Assert.Equal (new Vector3 (500, 0, 0), scene.camera.position);
		Assert.Equal (500, scene.sky.position.x);
	}

	[Fact]
	public void CoinsSitBetweenPlatforms () {
		scene.platforms[0].position = new (0, 200, 10);
		scene.Frame ();
		Assert.Equal (new Vector3 (320, 120, 10), scene.coins.position);
		Assert.Equal (-9.23, scene.coins.rotation.angle, 2);
		scene.platforms[0].position = new (0, -200, 10);
		scene.Frame ();
		Assert.Equal (new Vector3 (280, -80, 10), scene.coins.position);
		Assert.Equal (9.23, scene.coins.rotation.angle, 2);
	}

	[Fact]
	public void StartLinesPlatformsUp () {
		// The tiles sit at 0, 1280 and 2560 as Scene placed them; Start spaces the platforms 600
		// apart from 0.
		Assert.Equal (new[] { 0f, 1280, 2560, 0, 600, 1200, 1800, 2400, 3000 }, X ());
	}

	[Fact]
	public void ReleaseLaunchesPlayer () {
		Rigidbody body = scene.player.rigidbody;
		scene.Frame ();
		Assert.NotNull (scene.player.parent);
		scene.player.rotation.angle = -90;
		// AddRelativeForce turns its force by this -90 angle, so a force along +y comes out along
		// +x.
		Input.mouseButtonUp = true;
		scene.Frame ();
		// In the air, a second release adds nothing.
		scene.Frame ();
		// Reset here, as the flag is static and would release the player in tests that run later.
		Input.mouseButtonUp = false;
		Assert.Null (scene.player.parent);
		Assert.True (body.useGravity && !body.isKinematic);
		Assert.Equal (5000, body.velocity.x);
	}

	[Fact]
	public void PlatformsSpinOppositeWays () {
		scene.Frame ();
		// 50 degrees a second times the 0.02 s frame gives 1; the sign alternates with the
		// platform's index.
		Assert.Equal (new[] { 1f, -1, 1, -1, 1, -1 }, scene.platforms.Select (p => p.rotation.angle));
	}

	[Fact]
	public void PassedTilesAndPlatformsMoveAhead () {
		FrameAt (1300);
		// A passed tile jumps 3 × 1280 = 3840 ahead and a passed platform 6 × 600 = 3600, so tile
		// 0 goes from 0 to 3840 and platform 0 from 0 to 3600.
		Assert.Equal (new[] { 3840f, 1280, 2560, 3600, 600, 1200, 1800, 2400, 3000 }, X ());
		FrameAt (4000);
		Assert.Equal (new[] { 7680f, 1280, 6400, 7200, 4200, 1200, 1800, 6000, 6600 }, X ());
		Assert.All (scene.platforms, p => Assert.InRange (p.position.y, -135, 269));
	}

	[Fact]
	public void LandingStopsPhysicsAndCarriesPlayer () {
		Rigidbody body = scene.player.rigidbody;
		body.isKinematic = false;
		body.useGravity = true;
		// Height 99 keeps the player within the 100 units that Frame counts as touching.
		FrameAt (600, 99);
		Assert.False (body.useGravity || !body.isKinematic);
		for (int i = 0; i < 90; i++) {
			scene.Frame ();
		}
		// A quarter turn in 90 frames, clockwise as platform 1 spins.
		Assert.Equal (699, scene.player.position.x, 0.01);
	}
}
