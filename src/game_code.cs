/*
 * Runs the endless level: backgrounds and platforms move ahead once the player passes them,
 * platforms spin in alternating directions, and a mouse release launches the player from the
 * platform it rides. Start first lines the platforms up 600 units apart along x.
 */
using UnityEngine;

public class game_code : MonoBehaviour {
	public Transform[] background;
	public Transform player;
	private int pudding_count=0;
	public Transform[] pudding;

	
	// Use this for initialization
	void Start () {
		for(int i=0;i<pudding.Length-1; i++)
		{
			pudding[i+1].position=new Vector3(pudding[i].position.x+600,pudding[i].position.y,pudding[i].position.z);
		}
	}
	
	// Update is called once per frame
	void Update () {
		instantiation ();
		// The platform trigger makes the player kinematic, so only a riding player launches;
		// unparenting and restoring physics let the impulse act.
		if(Input.GetMouseButtonUp(0) && player.rigidbody.isKinematic)
		{
			player.parent=null;
			player.rigidbody.useGravity=true;
			player.rigidbody.isKinematic=false;
			player.rigidbody.AddRelativeForce(Vector3.up*5000,ForceMode.Impulse);
		}
		pudding_instantiate();
		// Indexes 0 to 5 are used directly, so the array needs six entries.
		pudding [0].Rotate (0, 0, Time.deltaTime*50);
		pudding [1].Rotate (0, 0, -Time.deltaTime*50);
		pudding [2].Rotate (0, 0, Time.deltaTime*50);
		pudding [3].Rotate (0, 0, -Time.deltaTime*50);
		pudding [4].Rotate (0, 0, Time.deltaTime*50);
		pudding [5].Rotate (0, 0, -Time.deltaTime*50);


	}
	void instantiation()
	{
		for (int i=0; i<background.Length; i++) {
			int prev=i-1;
			if(prev<0)
			{
				prev=background.Length-1;
			}
			if(player.position.x>=background[i].position.x)
			{
				if(player.position.x>=background[prev].position.x)
				{
					for(int j=0;j<background.Length;j++)
					{
					
						background[prev].position +=new Vector3(1280,0,0);
					}

				}
			}
		}

	}
	void pudding_instantiate(){
		for (int i=0;i<pudding.Length;i++) {
						
						
						// prev is two slots back in a ring: with six platforms, i=0 gives 4 and
						// i=1 gives 5.
						int prev = i - 2;
						
						if (prev < -1) {
								prev = pudding.Length - 2;
								
						} 
						else if (prev < 0) {
								prev = pudding.Length - 1;
								
						}	
						if(player.position.x>=pudding[i].position.x)
						{
							if(player.position.x>=pudding[prev].position.x)
							{
					
								for(int j=0;j<pudding.Length;j++)
								{
									pudding[prev].position +=new Vector3(600,0,0);
					
							
								}
								// Int overload, so the new height falls in -135 to 269.
								pudding[prev].position=new Vector3(pudding[prev].position.x,Random.Range(-135,270),pudding[prev].position.z);
							}
			}
		
		}
	}
}
