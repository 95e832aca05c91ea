/*
 * A tap opens a mailto link with the fixed address, the subject "Contact" and an empty body.
 */
using System;
using UnityEngine;

public class OpenMail : MonoBehaviour {

	void OnMouseUpAsButton() { SendEmail (); }

	void SendEmail()
	{
		string email = "support@mail.example";
		string subject = MyEscapeURL("Contact");
		string body = MyEscapeURL("");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}
	
	string MyEscapeURL (string url)
	{
		// EscapeURL encodes spaces as "+", and mailto fields expect "%20" for a space.
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}
