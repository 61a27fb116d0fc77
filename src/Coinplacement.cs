/*
 * Each frame places the coins object near the midpoint of the two platforms, shifted by dist, and
 * tilts it by half the angle of the line between them.
 */
using UnityEngine;

public class Coinplacement : MonoBehaviour {
	public Transform pudding1, pudding2, coinsPrefab;
	public float dist;


	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		float angle;
		Vector3 sum= pudding2.position + pudding1.position;
		// Angle is unsigned, so the height test below picks the sign of the tilt.
		angle = Vector3.Angle (Vector3.right, pudding2.position - pudding1.position);
		if (pudding1.position.y > pudding2.position.y) {
			coinsPrefab.position = new Vector3 (sum.x / 2 + dist, sum.y / 2 + dist, sum.z);
			coinsPrefab.rotation = Quaternion.Euler (new Vector3 (0, 0, -angle/2));
		}
		else{
			coinsPrefab.position = new Vector3 (sum.x / 2 - dist, sum.y /2 + dist, sum.z);
			coinsPrefab.rotation = Quaternion.Euler (new Vector3 (0, 0, angle/2));
		}
	}
}
