/*
 * Fades a full-screen GUITexture. While sceneStarting is true, each frame lerps its colour toward
 * clear. Once the alpha drops to 0.01 or below, it snaps to clear and disables the texture. From
 * then on, Update calls EndScene, which re-enables the texture and lerps toward black.
 */
using UnityEngine;

public class SceneFadeInOut : MonoBehaviour {

	public float fadeSpeed = 1.5f;
	bool sceneStarting = true;

	void Awake()
	{
		GetComponent<GUITexture>().pixelInset = new Rect (-159.0f, -254.5f, Screen.width, Screen.height);
	}


	void Update()
	{
		if( sceneStarting )
			StartScene();
		else
			EndScene();

	}

	
	void FadeToClear()
	{
		// Each frame the colour covers fadeSpeed * deltaTime of the remaining distance, 2.5% at
		// 1.5 and 60 fps, so it only approaches the target. StartScene therefore uses a 0.01
		// threshold.
		GetComponent<GUITexture>().color = Color.Lerp(GetComponent<GUITexture>().color, Color.clear, fadeSpeed * Time.deltaTime);
	}

	
	void FadeToBlack()
	{
		GetComponent<GUITexture>().color = Color.Lerp(GetComponent<GUITexture>().color, Color.black, fadeSpeed * Time.deltaTime);
	}


	void StartScene()
	{
		FadeToClear ();

		if (GetComponent<GUITexture> ().color.a <= 0.01f) {
						GetComponent<GUITexture> ().color = Color.clear;
						GetComponent<GUITexture> ().enabled = false;
						sceneStarting = false;
				}
	}


	public void EndScene()
	{
		GetComponent<GUITexture>().enabled = true;
		FadeToBlack ();
	}



}
