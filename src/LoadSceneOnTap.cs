/*
 * Loads sceneTarget on tap. Opening Credits while signed in sets the researcher counter and asks
 * AchievementManager for a check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneOnTap : MonoBehaviour {

	public string sceneTarget;

	void OnMouseUpAsButton() 
	{
		if (sceneTarget == "Credits" )
		{
			if( Social.localUser.authenticated )
			{
				AchievementManager.researcher = 1;
				AchievementManager.checkFlag = true;
			}
		}
		SceneManager.LoadScene ( sceneTarget );
	}
}
