/*
 * A tap saves player_difficulty 1 (NormalButton saves 0) and loads the Game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HardButton : MonoBehaviour {

	void OnMouseUpAsButton() {
		PlayerPrefs.SetInt ("player_difficulty", 1);
		SceneManager.LoadScene("Game");
	}
}
