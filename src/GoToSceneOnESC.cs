/*
 * Pressing Escape loads targetScene, or quits the application when targetScene is the word "Quit".
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class GoToSceneOnESC : MonoBehaviour {

	public string targetScene;


	// Update is called once per frame
	void Update () {

		if( Input.GetKeyDown(KeyCode.Escape) )
		{
			// Because of this check, a scene actually named "Quit" can't be loaded through this
			// script.
			if(targetScene == "Quit" )
			{
				Application.Quit();
			}
			else
			{
				SceneManager.LoadScene(targetScene);
			}
		}
	
	}

	
}
