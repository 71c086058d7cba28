/*
 * Builds a share message naming the difficulty and the value of MainScript.time1, then passes it
 * with a per-platform link and tag list to MainScript.twitterShare on the main camera. The
 * difficulty comes from the globalVariables object, falling back to 3, and the message language
 * from the system language.
 */
using UnityEngine;

public class tweetWinButtonClick : MonoBehaviour {
	void Start () {
	
	}
	
	void OnClick() {
		string tweetText;
		
		string url;
		string tags;
		
		// Values 1, 2 and 3 select the easy, medium and hard wording in every switch below.
		int diff = 0;
		
		// Assigned up front so tweetText is definitely assigned at the final call, since no switch
		// has a default and a complexity outside 1 to 3 sets no message text.
		tweetText = string.Empty;
		
		// Without a globalVariables object the hard difficulty 3 is used; otherwise that object's
		// globalVariables component supplies complexity.
		if (GameObject.Find("globalVariables") == null) {
			diff = 3;
		}
		else {
			diff = GameObject.Find ("globalVariables").GetComponent<globalVariables>().complexity;
		}
		
		// Each platform branch sets url and tags on every path, so both are assigned before the
		// shared call at the end.
		if (Application.platform == RuntimePlatform.Android) {
			url = "https://play.google.com/store/apps/details?id=com.example.balllite";
			tags = "rndmaze,android";
			
			if (Application.systemLanguage == SystemLanguage.Russian) {
				switch (diff) {
				case 1:
					// time1 is formatted with "#.00", so 23.456 becomes "23.46" and a value below
					// 1 loses its leading zero.
					tweetText = "Я вышел из простого лабиринта за " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " сек.! А вы сможете?";
					break;
				case 2:
					tweetText = "Я вышел из среднего лабиринта за " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " сек.! А вы сможете?";
					break;
				case 3:
					tweetText = "Я вышел из сложного лабиринта за " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " сек.! А вы сможете?";
					break;
				}
			} else {
				switch (diff) {
				case 1:
					tweetText = "I found my way through the easy maze in " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " s.! Can you do that?";
					break;
				case 2:
					tweetText = "I found my way through the medium maze in " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " s.! Can you do that?";
					break;
				case 3:
					tweetText = "I found my way through the hard maze in " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " s.! Can you do that?";
					break;
				}
			}
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			url = "http://itunes.apple.com/us/app/rndmaze-classic-maze-free/id000000000";
			tags = "rndmaze,ios";
			
			// The iPhone branch inserts the formatted time unencoded between fixed percent-encoded
			// pieces, while the other branches build plain text.
			if (Application.systemLanguage == SystemLanguage.Russian) {
				switch (diff) {
				case 1:
					tweetText = "%D0%AF%20%D0%B2%D1%8B%D1%88%D0%B5%D0%BB%20%D0%B8%D0%B7%20%D0%BF%D1%80%D0%BE%D1%81%D1%82%D0%BE%D0%B3%D0%BE%20%D0%BB%D0%B0%D0%B1%D0%B8%D1%80%D0%B8%D0%BD%D1%82%D0%B0%20%D0%B7%D0%B0%20" + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + "%20%D1%81%D0%B5%D0%BA.%21%20%D0%90%20%D0%B2%D1%8B%20%D1%81%D0%BC%D0%BE%D0%B6%D0%B5%D1%82%D0%B5%3F";
					break;
				case 2:
					tweetText = "%D0%AF%20%D0%B2%D1%8B%D1%88%D0%B5%D0%BB%20%D0%B8%D0%B7%20%D1%81%D1%80%D0%B5%D0%B4%D0%BD%D0%B5%D0%B3%D0%BE%20%D0%BB%D0%B0%D0%B1%D0%B8%D1%80%D0%B8%D0%BD%D1%82%D0%B0%20%D0%B7%D0%B0%20" + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + "%20%D1%81%D0%B5%D0%BA.%21%20%D0%90%20%D0%B2%D1%8B%20%D1%81%D0%BC%D0%BE%D0%B6%D0%B5%D1%82%D0%B5%3F";
					break;
				case 3:
					tweetText = "%D0%AF%20%D0%B2%D1%8B%D1%88%D0%B5%D0%BB%20%D0%B8%D0%B7%20%D1%81%D0%BB%D0%BE%D0%B6%D0%BD%D0%BE%D0%B3%D0%BE%20%D0%BB%D0%B0%D0%B1%D0%B8%D1%80%D0%B8%D0%BD%D1%82%D0%B0%20%D0%B7%D0%B0%20" + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + "%20%D1%81%D0%B5%D0%BA.%21%20%D0%90%20%D0%B2%D1%8B%20%D1%81%D0%BC%D0%BE%D0%B6%D0%B5%D1%82%D0%B5%3F";
					break;
				}
			} else {
				switch (diff) {
				case 1:
					tweetText = "I%20found%20my%20way%20through%20the%20easy%20maze%20in%20" + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + "%20s.%21%20Can%20you%20do%20that%3F";
					break;
				case 2:
					tweetText = "I%20found%20my%20way%20through%20the%20medium%20maze%20in%20" + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + "%20s.%21%20Can%20you%20do%20that%3F";
					break;
				case 3:
					tweetText = "I%20found%20my%20way%20through%20the%20hard%20maze%20in%20" + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + "%20s.%21%20Can%20you%20do%20that%3F";
					break;
				}
			}
		} else {
			url = "https://apps.facebook.com/rndmaze/";
			tags = "rndmaze";
		
			if (Application.systemLanguage == SystemLanguage.Russian) {
				switch (diff) {
				case 1:
					tweetText = "Я вышел из простого лабиринта за " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " сек.! А вы сможете?";
					break;
				case 2:
					tweetText = "Я вышел из среднего лабиринта за " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " сек.! А вы сможете?";
					break;
				case 3:
					tweetText = "Я вышел из сложного лабиринта за " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " сек.! А вы сможете?";
					break;
				}
			} else {
				switch (diff) {
				case 1:
					tweetText = "I found my way through the easy maze in " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " s.! Can you do that?";
					break;
				case 2:
					tweetText = "I found my way through the medium maze in " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " s.! Can you do that?";
					break;
				case 3:
					tweetText = "I found my way through the hard maze in " + Camera.main.GetComponent<MainScript>().time1.ToString("#.00") + " s.! Can you do that?";
					break;
				}
			}
		}
		// One call serves every branch and requires Camera.main to carry a MainScript; unlike
		// tweetButtonClick, this goes through MainScript rather than MenuScript.
		Camera.main.GetComponent<MainScript>().twitterShare(tweetText, url, "mazestudio", tags, "en");
	}
}
