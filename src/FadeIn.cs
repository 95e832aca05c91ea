/*
 * Fades six sprites together from transparent to opaque. Start clears their alpha and records the
 * start time. Each Update turns the elapsed time into t and eases the alpha from minimum to
 * maximum with SmoothStep.
 */
using UnityEngine;

public class FadeIn : MonoBehaviour {

	public float minimum;
	public float maximum = 1f;
	float startTime;
	public float duration = 5f;
	public SpriteRenderer sprites1;
	public SpriteRenderer sprites2;
	public SpriteRenderer sprites3;
	public SpriteRenderer sprites4;
	public SpriteRenderer sprites5;
	public SpriteRenderer sprites6;

	// Use this for initialization
	void Start () 
	{
		startTime = Time.time;
		sprites1.color = new Color(1, 1, 1, 0);
		sprites2.color = new Color(1, 1, 1, 0);
		sprites3.color = new Color(1, 1, 1, 0);
		sprites4.color = new Color(1, 1, 1, 0);
		sprites5.color = new Color(1, 1, 1, 0);
		sprites6.color = new Color(1, 1, 1, 0);

	}
	
	// Update is called once per frame
	void Update () 
	{
		// With duration 5 and 2.5 s elapsed, t is 0.5. SmoothStep clamps t to 0..1, so after
		// duration the alpha stays at maximum.
		float t = (Time.time-startTime)/duration;
		sprites1.color = new Color(1, 1, 1, Mathf.SmoothStep(minimum, maximum, t));
		sprites2.color = new Color(1, 1, 1, Mathf.SmoothStep(minimum, maximum, t));
		sprites3.color = new Color(1, 1, 1, Mathf.SmoothStep(minimum, maximum, t));
		sprites4.color = new Color(1, 1, 1, Mathf.SmoothStep(minimum, maximum, t));
		sprites5.color = new Color(1, 1, 1, Mathf.SmoothStep(minimum, maximum, t));
		sprites6.color = new Color(1, 1, 1, Mathf.SmoothStep(minimum, maximum, t));
	}
}
