/*
 * A tap hides getReady and player, then loads the Intro scene. Static fields survive the load and
 * are reset only where a Start method sets them.
 */
using UnityEngine;

public class goBackToMenu : MonoBehaviour {

    public GameObject getReady;
    public GameObject player;

	// Update is called once per frame
	void Update () {
	
	}

    //Deactivates ready message and player prefab if player taps on it
    void OnMouseUpAsButton()
    {
        getReady.SetActive(false);
        player.SetActive(false);

        //Load the actual scene to fully restart every game variable
        UnityEngine.SceneManagement.SceneManager.LoadScene("Intro");
    }
}
