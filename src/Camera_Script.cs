/*
 * Slides the camera and background along x to stay level with the player, only forward and never
 * back.
 */
using UnityEngine;

public class Camera_Script : MonoBehaviour {
	GameObject player;
	public Transform background, camera;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The tag lookup runs every frame until a Player object exists, then the cached reference
		// is reused.
		if(player == null)
		{
			player = GameObject.FindWithTag("Player");
				
		}
		if (player != null) {
			if (player.transform.position.x > camera.position.x) {
				camera.position = new Vector3 (player.transform.position.x, camera.position.y, camera.position.z);
				background.position = new Vector3(player.transform.position.x, background.position.y, background.position.z);
			}
		}
	}	
}
