using UnityEngine;

public class DrawScore : MonoBehaviour {

	public Sprite[] numbers;
	public int tIndex;
	SpriteRenderer rend;
	// Use this for initialization
	void Start () 
	{
		tIndex = 0;
		rend = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnGUI()
	{
		rend.sprite = numbers[tIndex];
	}
}
