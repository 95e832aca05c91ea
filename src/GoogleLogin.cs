/*
 * Activates the Play Games platform and starts sign-in while SignInFlag.signInFlag is false. When
 * sign-in completes, the achievements and leaderboard buttons update their visibility.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;  

public class GoogleLogin : MonoBehaviour {
	public GameObject achievement_target;
	public GameObject leaderboard_target;
	void Start () {
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
		if (SignInFlag.signInFlag == false)
		{
			// The callback runs on success or failure alike; showButton reads the sign-in state
			// itself.
			Social.localUser.Authenticate((bool success) => {
				achievement_target.GetComponent<ShowAchievements>().showButton();
				leaderboard_target.GetComponent<ShowLeaderboard>().showButton();
			});
			// The flag is set at once, not in the callback, so reloading the scene won't start a
			// second attempt while the first is pending.
			SignInFlag.signInFlag = true;
		}
	}

}
