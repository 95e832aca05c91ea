using UnityEngine;

public class CheckForMutedFlag : MonoBehaviour {

	public AudioSource music;	

	// Use this for initialization
	void Start () {

		int check = PlayerPrefs.GetInt ("player_mute");
		
		if (check == 0) {
			music.Play();
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
