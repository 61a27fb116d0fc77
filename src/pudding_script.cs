using UnityEngine;

public class pudding_script : MonoBehaviour {
	public Transform player;
	public float spin = 50;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter()
	{
		// Landing freezes physics so the player can be carried around the platform.
		player.rigidbody.useGravity=false;
		player.rigidbody.isKinematic=true;
	}
	void OnTriggerStay(Collider collider)
	{
		// Carries the player around this platform's centre at its spin in degrees per second.
		player.RotateAround (transform.position, Vector3.forward, Time.deltaTime  * spin);
	}
}
