/*
 * Text button that returns to the menu by calling MainScript.LoadMenu on the main camera. It turns
 * white on press and gets its idle color back once touches end on mobile or the mouse button is
 * released elsewhere.
 */
using UnityEngine;

public class exitButton2Script : MonoBehaviour {

	void OnClickDown()
	{
		gameObject.GetComponent<TextMesh>().color = Color.white;

	}
	void OnClick()
	{
		Camera.main.GetComponent<MainScript>().LoadMenu();
	}
	// Update is called once per frame
	void Update () {
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform ==  RuntimePlatform.WP8Player)
		{
			if(Input.touchCount == 0)
			{
				Color c = new Color(0.96484375f, 0.86328125f, 0.62109375f, 1);
				gameObject.GetComponent<TextMesh>().color = c;
			}
		}
		else
		{
			if(Input.GetMouseButtonUp(0))
			{
				Color c = new Color(0.96484375f, 0.86328125f, 0.62109375f, 1);
				gameObject.GetComponent<TextMesh>().color = c;
			}
		}
	}
}
