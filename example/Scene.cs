// Does the engine's part: lays out the scene and runs its frames.
using System.Linq;
using UnityEngine;

public class Scene {
	public Transform player = new GameObject ("Player").transform, camera = Made (), sky = Made (), coins = Made ();
	public Transform[] platforms = { Made (), Made (), Made (), Made (), Made (), Made () }, tiles = { Made (), Made (), Made () };
	bool[] touched = new bool[6];
	Collider collider;

	public Scene () {
		// Kinematic, so Frame keeps the player's velocity at zero until a script turns this off.
		player.gameObject.AddComponent<Rigidbody> ().isKinematic = true;
		collider = player.gameObject.AddComponent<Collider> ();
		player.position = new (0, 60, 0);
		// The player starts riding platform 0, 60 units above its centre.
		player.parent = platforms[0];
		Camera_Script follow = camera.gameObject.AddComponent<Camera_Script> ();
		follow.camera = camera;
		follow.background = sky;
		game_code game = camera.gameObject.AddComponent<game_code> ();
		game.player = player;
		game.pudding = platforms;
		game.background = tiles;
		for (int i = 0; i < 6; i++) {
			pudding_script ride = platforms[i].gameObject.AddComponent<pudding_script> ();
			ride.player = player;
			ride.spin = i % 2 == 0 ? 50 : -50;
		}
		for (int i = 0; i < 3; i++) {
			tiles[i].position = new (1280 * i, 0, 0);
		}
		Coinplacement placement = coins.gameObject.AddComponent<Coinplacement> ();
		placement.pudding1 = platforms[0];
		placement.pudding2 = platforms[1];
		placement.coinsPrefab = coins;
		placement.dist = 20;
		// Start goes out only once every script field is set.
		Send ("Start");
	}

	static Transform Made () => new GameObject ("Untagged").transform;

	/// <summary>
	/// Only objects that hold scripts get messages: the platforms first, then the camera with both
	/// of its scripts, then the coins.
	/// </summary>
	void Send (string name) => platforms.Append (camera).Append (coins).ToList ().ForEach (t => t.gameObject.SendMessage (name));

	public void Frame () {
		// Scripts update before the physics step, so a launch in Update moves the player in the
		// same frame.
		Send ("Update");
		Rigidbody body = player.rigidbody;
		// Gravity adds 9.81 × 0.02 = 0.1962 downward speed per frame.
		body.velocity = body.isKinematic ? default : body.velocity + new Vector3 (0, -9.81f, 0) * Time.deltaTime;
		player.position += body.velocity * Time.deltaTime;
		for (int i = 0; i < 6; i++) {
			// Within 100 units counts as touching. The first touching frame sends Enter and later
			// ones send Stay. Leaving sends nothing.
			bool touching = Vector3.Distance (player.position, platforms[i].position) <= 100;
			if (touching) {
				platforms[i].gameObject.SendMessage (touched[i] ? "OnTriggerStay" : "OnTriggerEnter", collider);
			}
			touched[i] = touching;
		}
	}

	static void Main (string[] args) {
		Scene scene = new Scene ();
		for (int frame = 1; frame <= 400; frame++) {
			// Frames named in the arguments get a mouse release. For example, "30" releases at
			// frame 30.
			Input.mouseButtonUp = args.Contains (frame.ToString ());
			scene.Frame ();
			if (frame % 20 == 0) {
				System.Console.WriteLine ($"frame {frame} player {scene.player.position} camera x {scene.camera.position.x:F1} coins {scene.coins.position} platforms {string.Join (" ", scene.platforms.Select (p => p.position))} tiles x {string.Join (" ", scene.tiles.Select (t => t.position.x))}");
			}
		}
	}
}
