/*
 * Tapping the button toggles the static pause flag, which Start sets back to false.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour
{
    public static bool pause;

    // Use this for initialization
    void Start()
    {
        pause = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseUpAsButton()
    {
        pause = !pause;
    }
}
