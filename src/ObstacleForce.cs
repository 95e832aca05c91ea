/*
 * Moves an obstacle left at a fixed velocity while m_ActiveFlag is true. The first time the ship
 * crosses its trigger, it scores one point and plays a coin sound. Once it passes x -5, it is
 * recycled 6 units behind its partner obstacle at a random gap height. While the shared
 * Spaceship.isAlive flag is false, it snaps back to its starting position every frame, ready for
 * the next run.
 */
using UnityEngine;
using System;                     
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class ObstacleForce : MonoBehaviour
{

    public Vector2 velocity;
    public AudioClip coin;

    /// <summary>
    /// Makes each pass score only once: the first trigger entry sets it, and any repositioning
    /// clears it.
    /// </summary>
    private bool locked;
    public bool liveLock;
    public bool playerAlive;

    public bool m_ActiveFlag { get; set; }

    private Transform m_transform;
    private Vector3 m_initialPosition;

    /// <summary>
    /// Random.Range(0, 3) on ints excludes 3, so one of these three heights is picked.
    /// </summary>
    private float[] possibleHeights = { 0.21f, -0.6f, 1.32f };

    public Transform m_otherObstacleReference;

    // Use this for initialization
    void Start()
    {
        m_ActiveFlag = false;
        locked = false;
        liveLock = false;
        int i = UnityEngine.Random.Range(0, 3);
        m_transform = transform;
        // Saved before the random height is applied, so moveToInitPosition restores the height the
        // obstacle was placed at.
        m_initialPosition = m_transform.position;

        // Pick the hole for the obstacles and align them
        m_transform.position = new Vector3(m_transform.position.x, possibleHeights[i], 4);

        playerAlive = true;
    }

    // Update is called once per frame
    void Update()
    {

        if (m_ActiveFlag)
        {
            // Reassigned every frame, so collisions or other forces never change the obstacle's
            // speed.
            GetComponent<Rigidbody2D>().velocity = velocity;
        }
        else
        {
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        }

        if (playerAlive)
        {
            if (transform.position.x < -5)
            {
                // Make the obstacle go the other side of the board and change it hole position
                moveToDefaultHorizontalPosition();

            }
        }

        if (!Spaceship.isAlive)
        {
            // Return the obstacle to its initial position
            moveToInitPosition();

        }

    }

    void OnTriggerEnter2D()
    {
        if (!locked)
        {

            // Only signed-in players flag the close-call check; the score and the sound happen
            // either way.
            if (Social.localUser.authenticated)
            {
                AchievementManager.closeCall = 1;
                AchievementManager.checkFlag = true;
            }
            // Make de player get +1 score
            CurrentScore.IncreaseScore(1);

            // Activate coin sound if the game is not muted
            if (!MuteSounds.isGameMuted)
            {
                AudioSource.PlayClipAtPoint(coin, new Vector3(0, 0, -1));
            }

            locked = !locked;
        }
    }

    void moveToDefaultHorizontalPosition()
    {
        // If the partner sits at x 1, this obstacle reappears at x 7, keeping a steady 6-unit
        // spacing.
        m_transform.position = new Vector3(m_otherObstacleReference.position.x + 6f, possibleHeights[UnityEngine.Random.Range(0, 3)], 4);
        locked = false;
    }

    void moveToInitPosition()
    {
        m_transform.position = m_initialPosition;
        locked = false;
    }
}
