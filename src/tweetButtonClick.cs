/*
 * Builds a share message in Russian or English and hands it, with a per-platform link and tag
 * list, to MenuScript.twitterShare on the main camera.
 */
using UnityEngine;

public class tweetButtonClick : MonoBehaviour {
	void Start () {
	
	}
	
	void OnClick() {
		// Android and the fallback branch pass plain text, while the iPhone branch passes
		// percent-encoded text; otherwise the branches differ only in link and tags.
		if (Application.platform == RuntimePlatform.Android) {
			string tweetText;
			if (Application.systemLanguage == SystemLanguage.Russian) {
				tweetText = "Я вышел из лабиринта! А вы сможете?";
			} else {
				tweetText = "I found my way through the maze! Can you do that?";
			}
			string url = "https://play.google.com/store/apps/details?id=com.example.balllite";
			string tags = "rndmaze,android";
			// Requires Camera.main to exist and carry a MenuScript; the account name and "en" are
			// fixed for every platform and language.
			Camera.main.GetComponent<MenuScript>().twitterShare(tweetText, url, "mazestudio", tags, "en");
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			string tweetText;
			if (Application.systemLanguage == SystemLanguage.Russian) {
				tweetText = "%D0%AF%20%D0%B2%D1%8B%D1%88%D0%B5%D0%BB%20%D0%B8%D0%B7%20%D0%BB%D0%B0%D0%B1%D0%B8%D1%80%D0%B8%D0%BD%D1%82%D0%B0%21%20%D0%90%20%D0%B2%D1%8B%20%D1%81%D0%BC%D0%BE%D0%B6%D0%B5%D1%82%D0%B5%3F";
			} else {
				tweetText = "I%20found%20my%20way%20through%20the%20maze%21%20Can%20you%20do%20that%3F";
			}
			string url = "http://itunes.apple.com/us/app/rndmaze-classic-maze-free/id000000000";
			string tags = "rndmaze,ios";
			Camera.main.GetComponent<MenuScript>().twitterShare(tweetText, url, "mazestudio", tags, "en");
		} else {
			string tweetText;
			if (Application.systemLanguage == SystemLanguage.Russian) {
				tweetText = "Я вышел из лабиринта! А вы сможете?";
			} else {
				tweetText = "I found my way through the maze! Can you do that?";
			}
			string url = "https://apps.facebook.com/rndmaze/";
			string tags = "rndmaze";
			Camera.main.GetComponent<MenuScript>().twitterShare(tweetText, url, "mazestudio", tags, "en");
		}
	}
	
	/// <summary>
	/// Empty press handler, so this button shows no pressed state.
	/// </summary>
	void OnClickDown() {

	}
}
