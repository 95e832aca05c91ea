/*
 * Reports one-shot achievements to the social platform once static counters, which other scripts
 * raise, reach their thresholds. A caller raises a counter and sets checkFlag, and the next Update
 * runs checkAchievements, which clears checkFlag again. An achievement is reported only while its
 * cached flag, read once from PlayerPrefs in Start, is 0. A successful report writes 1 to that
 * PlayerPrefs key. Nothing is reported while the local user is not signed in.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class AchievementManager : MonoBehaviour {

	/// <summary>
	/// Counters shared with other scripts; LoadSceneOnTap, for example, sets researcher to 1.
	/// Perseverance and luckySeven unlock at 3, lowRider at 10, and the rest at 1.
	/// </summary>
	public static int perseverance;
	public static int novice;
	public static int skilled;
	public static int veteran;
	public static int closeCall;
	public static int researcher;
	public static int soClose;
	public static int luckySeven;
	public static int masterPilot;
	public static int lowRider;
	/// <summary>
	/// Set to true to ask for a check on the next frame; checkAchievements resets it.
	/// </summary>
	public static bool checkFlag;

	/// <summary>
	/// Cached copies of the PlayerPrefs "_flag" keys, where 0 means not yet reported. GetInt
	/// returns 0 for a missing key, so a fresh install starts with every achievement unreported.
	/// </summary>
	int perseverance_flag;
	int novice_flag;
	int skilled_flag;
	int veteran_flag;
	int closeCall_flag;
	int researcher_flag;
	int soClose_flag;
	int luckySeven_flag;
	int masterPilot_flag;
	int lowRider_flag;

	// Use this for initialization
	void Start () {
		perseverance_flag = PlayerPrefs.GetInt("perseverance_flag");
		novice_flag = PlayerPrefs.GetInt("novice_flag");
		skilled_flag = PlayerPrefs.GetInt("skilled_flag");
		veteran_flag = PlayerPrefs.GetInt("veteran_flag");
		closeCall_flag = PlayerPrefs.GetInt("closeCall_flag");
		researcher_flag = PlayerPrefs.GetInt("researcher_flag");
		soClose_flag = PlayerPrefs.GetInt("soClose_flag");
		luckySeven_flag = PlayerPrefs.GetInt("luckySeven_flag");
		masterPilot_flag = PlayerPrefs.GetInt("masterPilot_flag");
		lowRider_flag = PlayerPrefs.GetInt("lowRider_flag");


		checkFlag = false;
	}

	public void checkAchievements()
	{
		// When not signed in, every report is skipped, but checkFlag is still cleared below, so a
		// later check needs checkFlag set again.
		if(Social.localUser.authenticated)
		{
			if(perseverance_flag == 0)
			{
				if(perseverance >= 3)
				{
					
					// A progress of 100 unlocks the achievement outright. The callback runs later,
					// and the key is written only on success, so a failed report leaves it at 0
					// for a later attempt.
					Social.ReportProgress("ACHIEVEMENT_ID_PERSEVERANCE", 100.0f, (bool success) => 
						{
						if(success)
						{
							PlayerPrefs.SetInt("perseverance_flag", 1);
						}
					});
				}
			}
				
			if(novice_flag == 0)
			{
				if(novice >= 1)
				{
					
					Social.ReportProgress("ACHIEVEMENT_ID_NOVICE", 100.0f, (bool success) => 
						{
						// handle success or failure
						if(success)
						{
							PlayerPrefs.SetInt("novice_flag",1);
						}
					});
				}
			}

			if(veteran_flag == 0)
			{
				if(veteran >= 1)
				{
					
					Social.ReportProgress("ACHIEVEMENT_ID_VETERAN", 100.0f, (bool success) => 
						{
						if(success)
						{
							PlayerPrefs.SetInt("veteran_flag", 1);
						}
					});
				}
			}

			if(closeCall_flag == 0)
			{
				if(closeCall >= 1)
				{
					
					Social.ReportProgress("ACHIEVEMENT_ID_CLOSE_CALL", 100.0f, (bool success) => 
						{
						if(success)
						{
							PlayerPrefs.SetInt("closeCall_flag",1);
						}
					});
				}
			}

			if(researcher_flag == 0)
			{
				if(researcher >= 1)
				{
					
					Social.ReportProgress("ACHIEVEMENT_ID_RESEARCHER", 100.0f, (bool success) => 
						{
						if(success)
						{
							PlayerPrefs.SetInt("researcher_flag",1);
						}
					});
				}
			}

			if(soClose_flag == 0)
			{
				if(soClose >= 1)
				{
					
					Social.ReportProgress("ACHIEVEMENT_ID_SO_CLOSE", 100.0f, (bool success) => 
						{
						if(success)
						{
							PlayerPrefs.SetInt("soClose_flag",1);
						}
					});
				}
			}

			if(luckySeven_flag == 0)
			{
				if(luckySeven >= 3)
				{
					
					Social.ReportProgress("ACHIEVEMENT_ID_LUCKY_SEVEN", 100.0f, (bool success) => 
						{
						if(success)
						{
							PlayerPrefs.SetInt("luckySeven_flag",1);
						}
					});
				}
			}

			if(masterPilot_flag == 0)
			{
				if(masterPilot >= 1)
				{
					
					Social.ReportProgress("ACHIEVEMENT_ID_MASTER_PILOT", 100.0f, (bool success) => 
						{
						if(success)
						{
							PlayerPrefs.SetInt("masterPilot_flag",1);
						}
					});
				}
			}

			if(lowRider_flag == 0)
			{
				if(lowRider >= 10)
				{
					
					Social.ReportProgress("ACHIEVEMENT_ID_LOW_RIDER", 100.0f, (bool success) => 
						{
						if(success)
						{
							PlayerPrefs.SetInt("lowRider_flag",1);
						}
					});
				}
			}
			if(skilled_flag == 0)
			{
				if(skilled >= 1)
				{
					
					Social.ReportProgress("ACHIEVEMENT_ID_SKILLED", 100.0f, (bool success) => 
						{
						if(success)
						{
							PlayerPrefs.SetInt("skilled_flag",1);
						}
					});
				}
			}
		}

		// Cleared whatever the sign-in state or report outcome, so each request leads to one pass.
		checkFlag = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Polled each frame, so a request made anywhere is handled on the following Update.
		if(checkFlag == true)
		{
			checkAchievements();
		}
	}
}
