using UnityEngine;

public class SignInFlag : MonoBehaviour {
	
	public static bool signInFlag;
	
	// Use this for initialization
	void Start () {
		signInFlag = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
