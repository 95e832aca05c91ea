/*
 * Keeps the running score and draws it as hundreds, tens and units digits through three DrawScore
 * children, whose tIndex picks a sprite. Other scripts add points through the static
 * IncreaseScore, which relies on the instance set in Start. Update redraws only when the score has
 * changed and is below 1000. When the score passes HighScore.highScore, Update raises that value
 * and saves it to PlayerPrefs.
 */
using UnityEngine;

public class CurrentScore : MonoBehaviour {

	public GameObject[] numbers;
	public GameObject childC;
	public GameObject childT;
	public GameObject childU;
	public DrawScore cT;
	public DrawScore cC;
	public DrawScore cU;
	public bool isActive;
	public static CurrentScore instance;

	public int currentScore;
	private int lastScore;

	/// <summary>
	/// instance is null until a CurrentScore has run Start, so calling this earlier throws a
	/// NullReferenceException.
	/// </summary>
	public static void IncreaseScore( int amount )
	{
		instance.currentScore += amount;
	}

	// Use this for initialization
	void Start () 
	{
		instance = this;
		isActive = false;
		currentScore = 0;
		lastScore = 0;

		cT = childT.GetComponent<DrawScore>();
		cT.tIndex = 0;

		cC = childC.GetComponent<DrawScore>();
		cC.tIndex = 0;

		cU = childU.GetComponent<DrawScore>();
		cU.tIndex = 0;

		initHighScore();

		transform.position = new Vector3 ( transform.position.x, transform.position.y, -10.0f );
	}

	void initHighScore()
	{
		int savedHighScore = PlayerPrefs.GetInt ("player_highscore");
		if (savedHighScore == 1) {
			cU.tIndex = currentScore;
			cT.tIndex = 0;
			cC.tIndex = 0;
		} else if (savedHighScore == 2) {
			cT.tIndex = currentScore / 10;
			cU.tIndex = currentScore - (cT.tIndex * 10);
			cC.tIndex = 0;
		} else if (savedHighScore == 3) {
			cC.tIndex = currentScore / 100;
			cT.tIndex = (currentScore - (cC.tIndex * 100)) / 10;
			cU.tIndex = currentScore - (cC.tIndex * 100) - (cT.tIndex * 10);
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// The digit split for 257: the size is 3, so cC = 2, cT = (257 - 200) / 10 = 5, and cU =
		// 257 - 200 - 50 = 7. At 1000 or more the display keeps its last value.
		if (currentScore != lastScore && currentScore < 1000) {

			int size = currentScore.ToString().Length;

			if( size == 1 )
			{
				cU.tIndex = currentScore;
				cT.tIndex = 0;
				cC.tIndex = 0;

			}
			else if( size == 2 )
			{
				cT.tIndex = currentScore / 10;
				cU.tIndex = currentScore - (cT.tIndex*10);
				cC.tIndex = 0;
			}
			else if( size == 3 )
			{
				cC.tIndex = currentScore / 100;
				cT.tIndex = (currentScore - (cC.tIndex*100)) / 10;
				cU.tIndex = currentScore - (cC.tIndex*100) - (cT.tIndex*10);
			}
			
			// Recording the drawn value stops the same score from being redrawn every frame.
			lastScore = currentScore;

			// high score is stored always
			if (currentScore > HighScore.highScore) {
				// HighScore.Update sees the changed static value, redraws it and submits it to the
				// leaderboard.
				HighScore.highScore = currentScore;
				PlayerPrefs.SetInt("player_highscore", HighScore.highScore);
			}
		}
	}
}
