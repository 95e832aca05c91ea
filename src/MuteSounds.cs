/*
 * A toggle button for the camera's music. A tap flips the static isGameMuted and saves it to
 * "player_mute" (1 muted, 0 not), and Start restores it. Update keeps the AudioSource and the
 * button sprite in line with the flag.
 */
using UnityEngine;

public class MuteSounds : MonoBehaviour {

	public Sprite img_original;
	public Sprite img_new;
	public GameObject m_cameraReference;
	AudioSource camera_audio;

	public static bool isGameMuted;
	SpriteRenderer spriteRender;

	// Use this for initialization
	void Start () {
		spriteRender = this.gameObject.GetComponent<SpriteRenderer>();
		spriteRender.sprite = img_original;

		int check = PlayerPrefs.GetInt ("player_mute");

		if (check == 0) {
			isGameMuted = false;
			spriteRender.sprite = img_original;
		} else {
			isGameMuted = true;
			spriteRender.sprite = img_new;
		}

		camera_audio = m_cameraReference.GetComponent<AudioSource>();
	}

	void Update () {

		// Plays when unmuted and stopped, and stops when muted and playing. A clip that ends on
		// its own while unmuted is started again.
		if (isGameMuted == false && camera_audio.isPlaying == false) {
			spriteRender.sprite = img_original;
			camera_audio.Play();
		} else if (isGameMuted == true && camera_audio.isPlaying == true) {
			spriteRender.sprite = img_new;
			camera_audio.Stop();
		}
	}

	void OnMouseUpAsButton()
	{
		isGameMuted = !isGameMuted;

		if (isGameMuted == true) {
			PlayerPrefs.SetInt ("player_mute", 1);
		} else {
			PlayerPrefs.SetInt ("player_mute", 0);
		}
	}
}
