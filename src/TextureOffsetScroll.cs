/*
 * Scrolls the material's texture sideways by speed each frame while the ship is alive or the
 * Credits scene is active. current points to the most recently started instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TextureOffsetScroll : MonoBehaviour {

    public float speed;

    public static TextureOffsetScroll current;
	private float position;

	// Use this for initialization
	void Start () {
        current = this;
    }
	
	// Update is called once per frame
	void Update () {
        //Just scroll the floor creating the ilusion that the spaceship is moving
        if (Spaceship.isAlive || SceneManager.GetActiveScene().name == "Credits"){
            position += speed;
            // The step is per frame, not per second. The offset wraps into 0 to 1: for example,
            // 1.02 becomes 0.02.
            if (position > 1)
            {
                position--;
            }

            GetComponent<Renderer>().material.mainTextureOffset = new Vector2(position, 0);
        }
	}
}
