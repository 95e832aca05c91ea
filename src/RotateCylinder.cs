/*
 * Spins the object about its local up axis at rotation_speed degrees per second, after Start
 * scales it from the screen aspect ratio.
 */
using UnityEngine;

public class RotateCylinder : MonoBehaviour
{
    public float rotation_speed;

    private float deltaRotation;

    // Use this for initialization
    void Start()
    {
        deltaRotation = 0;

        // For an aspect of 1.5, x and z scale to 18 and y to 13.5.
        float scaleX = Camera.main.aspect * 12;
        float scaleY = Camera.main.aspect * 9;
        transform.localScale = new Vector3(scaleX, scaleY, scaleX);
    }

    // Update is called once per frame
    void Update()
    {
        deltaRotation = Time.deltaTime * rotation_speed;
        transform.Rotate(Vector3.up * deltaRotation);
    }
}
