/*
 * Plays the background music only when the saved player_mute value is 0, which is also what a
 * missing key reads as. Each frame it drops the volume to 0.1 while the ship is dead and restores
 * 0.25 once the ship is alive again.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{

    public AudioClip[] sounds;

    public AudioSource music;

    private int auxMute = -1;
    /// <summary>
    /// Records that the volume was lowered, so the restore to 0.25 runs once per revival instead of
    /// every frame.
    /// </summary>
    private bool resetLock;

    // Use this for initialization
    void Start()
    {
        //Get players preferences on mute sounds
        auxMute = PlayerPrefs.GetInt("player_mute");

        //Play fond music if the sounds are enable
        if (auxMute == 0)
        {
            music.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        //Lower fond music volume when player is dead
        if (auxMute == 0)
        {
            if (!Spaceship.isAlive)
            {
                music.volume = 0.1f;
                resetLock = true;
            }
            else if (Spaceship.isAlive && resetLock)
            {
                music.volume = 0.25f;
                resetLock = false;
            }
        }
    }
}
