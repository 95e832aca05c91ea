/*
 * Swaps the sprite between first and second every delay seconds for as long as the object stays
 * active. It does this with a coroutine that starts a fresh copy of itself after each swap.
 */
using UnityEngine;
using System.Collections;

public class TapAnimation : MonoBehaviour {
    public Sprite first;
    public Sprite second;
    public float delay = 0.5f;

    SpriteRenderer rend;
    bool spriteFlag;

    // Use this for initialization
    void Start () {
        rend = GetComponent<SpriteRenderer>();
        rend.sprite = first;
        spriteFlag = true;
        StartCoroutine(OnBlink());
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator OnBlink()
    {
        yield return new WaitForSeconds(delay);
        if (spriteFlag) {
            rend.sprite = second;
        }
        else{
            rend.sprite = first;
        }
        spriteFlag = !spriteFlag;

        // Only one copy runs at a time, because each new copy starts after the previous copy's
        // only wait has finished.
        StartCoroutine(OnBlink());
    }
}
