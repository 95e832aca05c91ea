/*
 * Runs the get-ready screen, whose sprites fade in with SmoothStep as in FadeIn. The first mouse
 * press starts a round: it sets this object's z to -100, unfreezes the ship's physics body and
 * kicks it upward, activates the obstacles, and shows the score and high-score displays. reset,
 * which GameOver calls, undoes each of these steps. The locked field allows one start per round,
 * and reset clears it.
 */
using UnityEngine;

public class GetReadyTap : MonoBehaviour {

	public GameObject player;
	public GameObject spawner_target;
	public GameObject score_target;
	public GameObject hscore_target;
	Spaceship playerScript;
	HandleObstacles spawner;
	CurrentScore score_gui;
	HighScore hScore;

	public float minimum;
	public float maximum = 1f;
	float startTime;
	public float duration = 5f;
	public SpriteRenderer[] sprites;

	public bool locked;

	// Use this for initialization
	void Start () 
	{
		locked = false;
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () 
	{
		float t = (Time.time-startTime)/duration;
		for( int i = 0; i < sprites.Length; i++ )
		{
			sprites[i].color = new Color(1, 1, 1, Mathf.SmoothStep(minimum, maximum, t));
		}


		if(Input.GetMouseButtonDown(0))
		{
			// After a round starts, presses are ignored until reset clears locked.
			if( locked == false )
			{
				transform.localPosition = new Vector3( transform.localPosition.x,
				                                      transform.localPosition.y,
				                                      -100.0f );

				// The components are looked up at each start. reset uses these fields, so before
				// the first press they are null and reset's checks skip them.
				playerScript = player.GetComponent<Spaceship>();
				spawner = spawner_target.GetComponent<HandleObstacles>();
				score_gui = score_target.GetComponent<CurrentScore>();
				hScore = hscore_target.GetComponent<HighScore>();

			    if( playerScript )
				{
					// Turning isKinematic off hands the body to physics. Zeroing the velocity
					// makes the upward force of 280 act from rest rather than on top of any
					// leftover motion.
					playerScript.GetComponent<Rigidbody2D>().isKinematic = false;
					playerScript.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
					playerScript.GetComponent<Rigidbody2D>().AddForce( new Vector2(0, 280) );
				}

				if( spawner )
				{
					spawner.activateObstacles();
				}

				if(score_gui)
				{
					// The net result is x 1.7, y 4.6, z 2, with the display marked active.
					score_gui.transform.position = new Vector3( 1.7f,
					                                            4.6f,
					                                            1.0f );
					score_gui.isActive = true;
					score_gui.transform.position = new Vector3 ( score_gui.transform.position.x,
					                                            score_gui.transform.position.y,
					                                            2.0f );
				}

				if(hScore)
				{
					hScore.transform.position = new Vector3( hScore.transform.position.x,
					                                        4.6f,
					                                        1.0f );
					hScore.isActive = true;
					hScore.transform.position = new Vector3 ( hScore.transform.position.x,
					                                         hScore.transform.position.y,
					                                         2.0f );
				}

				// locked is false on this path, so toggling it sets it to true.
				locked = !locked;
			}

		}
	}

	/// <summary>
	/// Sets this object's z back to 2, freezes the ship, deactivates the obstacles, zeroes the
	/// score, and sets both displays' z to -10 and marks them inactive.
	/// </summary>
	public void reset()
	{
		transform.localPosition = new Vector3( transform.localPosition.x,
		                                      transform.localPosition.y,
		                                      2.0f );

		if( playerScript )
		{
			playerScript.GetComponent<Rigidbody2D>().isKinematic = true;
		}

		if( spawner )
		{
			spawner.deactivateObstacles();
		}

		if(score_gui)
		{
			score_gui.transform.position = new Vector3( 1.7f,
			                                           4.6f,
			                                           -10.0f );
			score_gui.isActive = false;
			// Because this differs from CurrentScore's lastScore after a scoring round, its Update
			// redraws the digits as 0 on the next frame.
			score_gui.currentScore = 0;
			score_gui.transform.position = new Vector3 ( score_gui.transform.position.x,
			                          		           score_gui.transform.position.y,
			                                           -10.0f );
		}

		if(hScore)
		{
			hScore.transform.position = new Vector3( hScore.transform.position.x,
			                                        4.6f,
			                                        -10.0f );
			hScore.isActive = false;
			hScore.transform.position = new Vector3 ( hScore.transform.position.x,
			                          		        hScore.transform.position.y,
			                                        -10.0f );
		}

		locked = false;
	}
}
