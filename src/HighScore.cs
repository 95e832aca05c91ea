/*
 * Shows the best score as three digit sprites and submits it to the leaderboard. highScore is
 * static: Start loads it from PlayerPrefs and CurrentScore raises it. When it changes and is below
 * 1000, Update redraws it with the same digit split as CurrentScore and sets shouldSendHighscore.
 * While that flag is set and the user is signed in, Update calls ReportScore every frame until a
 * success callback clears the flag.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class HighScore : MonoBehaviour {

	public GameObject[] numbers;
	public GameObject childC;
	public GameObject childT;
	public GameObject childU;
	public DrawScore cT;
	public DrawScore cC;
	public DrawScore cU;
	public bool isActive;
	public static int highScore;
	public static bool shouldSendHighscore;


	private int lastScore;
	public static HighScore instance;

	// Use this for initialization
	void Start () 
	{
		instance = this;
		isActive = false;

		cT = childT.GetComponent<DrawScore>();
		cT.tIndex = 0;
		
		cC = childC.GetComponent<DrawScore>();
		cC.tIndex = 0;
		
		cU = childU.GetComponent<DrawScore>();
		cU.tIndex = 0;
		
		transform.position = new Vector3 ( transform.position.x, transform.position.y, -10.0f );

		highScore = PlayerPrefs.GetInt ("player_highscore");
		shouldSendHighscore = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// lastScore starts at 0, so a saved nonzero high score is drawn and queued for sending on
		// the first frame.
		if (highScore != lastScore && highScore < 1000) {
			
			int size = highScore.ToString().Length;
			
			if( size == 1 )
			{
				cU.tIndex = highScore;
				cT.tIndex = 0;
				cC.tIndex = 0;
				
			}
			else if( size == 2 )
			{
				cT.tIndex = highScore / 10;
				cU.tIndex = highScore - (cT.tIndex*10);
				cC.tIndex = 0;
			}
			else if( size == 3 )
			{
				cC.tIndex = highScore / 100;
				cT.tIndex = (highScore - (cC.tIndex*100)) / 10;
				cU.tIndex = highScore - (cC.tIndex*100) - (cT.tIndex*10);
			}
			
			lastScore = highScore;
			shouldSendHighscore = true;
		}

		if (shouldSendHighscore == true) {
			if( Social.localUser.authenticated )
			{
				// ReportScore is called again every frame until a success callback arrives, so
				// several reports can be pending at once.
				Social.ReportScore (highScore, "LEADERBOARD_ID_TOP_SCORE", (bool success) => {
					if (success) {
						shouldSendHighscore = false;
					}
				});
			}
		}
	}
}
