/*
 * Exposes four GameObject references for the Inspector; its Start and Update bodies are empty.
 */
using UnityEngine;

public class ScrollingFloor : MonoBehaviour
{

    public GameObject floor1;
    public GameObject floor2;
    public GameObject nexus1;
    public GameObject nexus2;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
