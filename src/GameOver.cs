/*
 * While the ship is alive, the panel sits at deactivatedPos; while it is dead, the panel moves to
 * activatedPos. Releasing Fire1 then restarts the round by resetting the ship and the get-ready
 * screen.
 */
using UnityEngine;

public class GameOver : MonoBehaviour 
{
	public GameObject ship_target;
	public GameObject getready_target;

	public Vector3 activatedPos;
	public Vector3 deactivatedPos;

	Spaceship ship;
	GetReadyTap grt;
	int mouseLock;

	// Use this for initialization
	void Start () 
	{
		ship = ship_target.GetComponent<Spaceship>();
		grt = getready_target.GetComponent<GetReadyTap>();

		mouseLock = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( Spaceship.isAlive == true )
		{
			transform.position = deactivatedPos;
		}
		else
		{
			transform.position = activatedPos;

			if ( Input.GetButtonUp("Fire1") )
			{
				// Counts releases of Fire1 while the ship is dead. The first release only counts,
				// and the second triggers the restart and zeroes the count.
				mouseLock++;
				if(mouseLock > 1)
				{	
					ship.reset();
					grt.reset();
					mouseLock = 0;
				}
			}
		}
	}
}
