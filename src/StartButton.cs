/*
 * Menu button. A tap moves the main menu panel to x 15 and the difficulty panel to x 0, and each
 * panel keeps its height. On Android the back key quits the app.
 */
using UnityEngine;

public class StartButton : MonoBehaviour {

    public GameObject difficultyGUI;
    public GameObject mainGUI;

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
    }

    void OnMouseUpAsButton()
    {
        moveOutside(mainGUI);
        moveInside(difficultyGUI);
        
    }

    void moveOutside(GameObject obj)
    {
        // Only y is kept. x is set to 15 and z is reset to 1, so both panels end up at the same
        // depth.
        obj.transform.position = new Vector3(15f, obj.transform.position.y, 1f);
    }

    void moveInside(GameObject obj)
    {
        obj.transform.position = new Vector3(0f, obj.transform.position.y, 1f);
    }
}
