/*
 * Controls the player ship across a run. The ship starts kinematic, so it hovers until
 * setKinematic(false) turns physics on. After that, each tap resets its velocity and pushes it up
 * while it spins slowly with its x pinned. The static isAlive flag is shared with the obstacle,
 * music and scrolling scripts, which react once a fatal collision clears it. That collision also
 * updates the AchievementManager counters from the final score. reset restores the ship for the
 * next run.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class Spaceship : MonoBehaviour {

    public Vector3 initialPosition;
    public float rotationSpeed;
    /// <summary>
    /// Because jump zeroes the velocity first, every tap gives the same lift whatever the current
    /// fall speed.
    /// </summary>
    public Vector2 jumpForce = new Vector2(0, 150);
    public AudioClip death;
    public static bool isAlive;
	 
    // Use this for initialization
    void Start () {
        isAlive = true;
        // While kinematic, gravity and taps have no effect, so the ship waits at its start
        // position.
        GetComponent<Rigidbody2D> ().isKinematic = true;
        initialPosition = transform.position;
    } 
 
    // Update is called once per frame
    void Update () {

        if (isAlive)
        {
            // Rotation is locked only while the ship is alive; the fatal collision unlocks it so
            // the wreck can tumble.
            GetComponent<Rigidbody2D>().freezeRotation = true;
        }

        //Rotate the spaceship whenever the player is alive
        if (isAlive && !GetComponent<Rigidbody2D> ().isKinematic) {
			transform.Rotate (0, 0, rotationSpeed * Time.deltaTime);
		}
		
		//Allow to jump and rotate the spaceship whenever we touch the screen
		if (Input.GetMouseButtonDown (0) && !GetComponent<Rigidbody2D> ().isKinematic && isAlive) {
            jump();
        }

        //Fix the spaceship horizontal position on screen
		if (transform.position.x != initialPosition.x) {
			transform.position = new Vector3 (initialPosition.x, transform.position.y, initialPosition.z);
		} 


        //Repositions the spaceship once it is off-screen.
        if (transform.position.y < -6f || transform.position.x < -6f)
        {
            // x is set to -4 here, but on the next frame the snap above restores
            // initialPosition.x.
            transform.position = new Vector3(-4, initialPosition.y, initialPosition.z);

            //Make the spaceship kinematic (disable physics)
            GetComponent<Rigidbody2D>().isKinematic = true;

            transform.localRotation = Quaternion.identity;

        }

    }

    public void jump()
    {
        // Change rigidbody velocity to Vector2.zero to handle multiple taps
        GetComponent<Rigidbody2D>().velocity = Vector2.zero;

        //Add force to the rigidbody
        GetComponent<Rigidbody2D>().AddForce(jumpForce);
    }

    public void setKinematic(bool flag)
    {
        GetComponent<Rigidbody2D>().isKinematic = flag;
    }

    //Change every property to it default state
    public void reset()
    {
        //Reset Spaceship physics
        GetComponent<Rigidbody2D>().isKinematic = true;
        // Rotation and kinematic state are reset along with isAlive; otherwise the next run would
        // start tilted or would fall under gravity before play.
        transform.position = initialPosition;
        isAlive = true;
        transform.rotation = Quaternion.identity;

    }

    //Allow the Spaceship to rotate when a collision is detected
    void OnCollisionEnter2D(Collision2D other)
    {


        // Contacts with the upper boundary are ignored entirely: they neither kill the ship nor
        // touch lowRider.
        if (other.gameObject.tag != "upperBoundary")
        {

            // This runs before isAlive is cleared below, so a run that ends on the ground counts,
            // while later bounces after death do not.
            if (other.gameObject.tag == "ground" && isAlive)
            {
                AchievementManager.lowRider++;
            }

            // Set counter to zero when different from ground collision
            if (other.gameObject.tag != "ground")
            {
                // Contact with any other collider, even after death, resets the counter. lowRider
                // therefore counts consecutive runs that ended on the ground.
                AchievementManager.lowRider = 0;
            }

            // The kinematic check ignores contacts before physics starts, and clearing isAlive
            // makes this block run once per run.
            if (isAlive && !GetComponent<Rigidbody2D>().isKinematic)
            {
                isAlive = false;
                GetComponent<Rigidbody2D>().freezeRotation = false;
                Handheld.Vibrate();

                //Play on death sound
                if (!MuteSounds.isGameMuted)
                {
                    AudioSource.PlayClipAtPoint(death, new Vector3(0, 0, -1));
                }

                //Start PERSEVERANCE CHECKS ONLY IF CurrentScore <= 3
                if (CurrentScore.instance.currentScore <= 3)
                {
                    AchievementManager.perseverance++;
                }

                else
                {
                    //Start SCORE CHECKS
                    //If masterPilot when the score reaches 999 then 
                    if (CurrentScore.instance.currentScore >= 999)
                    {
                        AchievementManager.masterPilot = 1;
                    }
                    if (CurrentScore.instance.currentScore >= 90 && CurrentScore.instance.currentScore <= 100)
                    {
                        AchievementManager.soClose = 1;
                    }

                    if (CurrentScore.instance.currentScore >= 50)
                    {
                        AchievementManager.veteran = 1;
                    }

                    if (CurrentScore.instance.currentScore >= 30)
                    {
                        AchievementManager.skilled = 1;
                    }

                    if (CurrentScore.instance.currentScore >= 10)
                    {
                        AchievementManager.novice = 1;
                    }

                    // Unlike the flags above, this is a counter that grows with every run ending
                    // at exactly 7.
                    if (CurrentScore.instance.currentScore == 7)
                    {
                        AchievementManager.luckySeven++;
                    }
                    AchievementManager.perseverance = 0;
                }

                // Set after every fatal collision, whatever the score.
                AchievementManager.checkFlag = true;
            }
        }
    }

    void OnApplicationPaused()
    {
    }
}
