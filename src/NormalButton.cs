/*
 * A tap saves player_difficulty 0 and loads Game. On Android, Escape moves the main menu to x 0
 * and the difficulty menu to x 15.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NormalButton : MonoBehaviour {

	public GameObject difficultyGUI;
	public GameObject mainGUI;

	void Update()
	{
		if( Application.platform == RuntimePlatform.Android )
		{
			if( Input.GetKeyDown(KeyCode.Escape) == true )
			{
				moveInside( mainGUI );
				moveOutside( difficultyGUI );
			}
		}
	}
	
	void OnMouseUpAsButton() 
	{
		PlayerPrefs.SetInt ("player_difficulty", 0);
		SceneManager.LoadScene ("Game");
	}

	/// <summary>
	/// Only x changes from the current position; y is kept and z is set to 1.
	/// </summary>
	void moveOutside( GameObject obj )
	{
		obj.transform.position = new Vector3(15.0f, obj.transform.position.y, 1.0f);
	}

	void moveInside( GameObject obj )
	{
		obj.transform.position = new Vector3(0.0f, obj.transform.position.y, 1.0f);
	}
}
