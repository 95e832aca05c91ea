/*
 * An achievements button drawn only while the user is signed in. Start and showButton, which
 * GoogleLogin calls after sign-in, sync the renderer, and a tap opens the UI only when the button
 * shows and the user is signed in.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;  

public class ShowAchievements : MonoBehaviour {
	private SpriteRenderer m_renderer;
	// Use this for initialization
	void Start () {
		m_renderer = GetComponent<SpriteRenderer>();
		m_renderer.enabled = Social.localUser.authenticated;
	}
	
	public void showButton()
	{
		m_renderer.enabled = Social.localUser.authenticated;
	}
	
	void OnMouseUpAsButton()
	{
		if( Social.localUser.authenticated == true && m_renderer.enabled == true )
		{
			Social.ShowAchievementsUI ();
		}
	}
}
