/*
 * Opens the full version's store page on release, on Android or iOS only; other platforms do
 * nothing. Pressing turns the text white, and Update sets it back to its idle color after touches
 * end on mobile or the mouse is released elsewhere.
 */
using UnityEngine;

public class fullButtonScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnClickDown()
	{
		gameObject.GetComponent<TextMesh>().color = Color.white;
	}
	void OnClick()
	{
		if (Application.platform == RuntimePlatform.Android) {
			Application.OpenURL("market://details?id=com.example.ball");	
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			Application.OpenURL("http://itunes.apple.com/us/app/rndmaze-maze-classic-3d/idYOUR_FULL_APP_ID");
		}
	}
	// Update is called once per frame
	void Update () {
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform ==  RuntimePlatform.WP8Player)
		{
			if(Input.touchCount == 0)
			{
				Color c = new Color(0.78515625f, 0.99609375f, 0.98828125f, 1);
				gameObject.GetComponent<TextMesh>().color = c;
			}
		}
		else
		{
			if(Input.GetMouseButtonUp(0))
			{
				Color c = new Color(0.78515625f, 0.99609375f, 0.98828125f, 1);
				gameObject.GetComponent<TextMesh>().color = c;
			}
		}
	}
}
