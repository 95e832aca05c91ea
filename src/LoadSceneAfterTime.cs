/*
 * Runs a splash sprite: it fades in with SmoothStep over duration, then fades out, then loads
 * scene. changeFlag reverses the fade's direction and restarts its timer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneAfterTime : MonoBehaviour {

	/// <summary>
	/// With runInBackground off, the application pauses while it is not in focus.
	/// </summary>
	void Awake(){ Application.runInBackground = false; }

	public float minimum;
	public float maximum = 1f;
	float startTime;
	public float duration = 5f;
	public float timeout;
	public string scene;
	SpriteRenderer sprite;
	bool flag;

	// Use this for initialization
	void Start () 
	{
		startTime = Time.time;
		sprite = GetComponent<SpriteRenderer>();
		flag = true;
		sprite.color = new Color(1, 1, 1, 0);
	}
	
	// Update is called once per frame
	void Update () 
	{
		float t = (Time.time-startTime)/duration;
		if( flag)
		{
			sprite.color = new Color(1, 1, 1, Mathf.SmoothStep(minimum, maximum, t));
		}
		else
		{
			sprite.color = new Color(1, 1, 1, Mathf.SmoothStep(maximum, minimum, t));
		}

		if( flag )
		{
			// An exact compare works because SmoothStep returns maximum once t clamps to 1,
			// provided maximum is 1.
			if( sprite.color.a == 1.0f )
			{
				Invoke("changeFlag",0.0f);
			}
		}

		if( flag == false )
		{
			if( sprite.color.a < 0.02f )
			{
				// Every frame with alpha below 0.02 schedules another loadIntro, so the load can
				// be requested more than once.
				Invoke("loadIntro",0.1f);
			}
		}
	}

	void changeFlag()
	{
		flag = !flag;
		startTime = Time.time;
	}

	void loadIntro()
	{
		SceneManager.LoadScene(scene);
	}
}
