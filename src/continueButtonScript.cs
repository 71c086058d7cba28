/*
 * Text button that resumes play: on release it moves MenuBox out to x 30 and clears
 * MainScript.paused. Pressing turns it white, and Update returns it to its idle color when touches
 * end on mobile or the mouse button is released elsewhere.
 */
using UnityEngine;

public class continueButtonScript : MonoBehaviour {

	void OnClickDown()
	{
		gameObject.GetComponent<TextMesh>().color = Color.white;
	}
	void OnClick()
	{
		Transform t = GameObject.Find ("MenuBox").transform;
		t.position = new Vector3(30f, t.position.y, t.position.z);
		Camera.main.GetComponent<MainScript>().paused = false;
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
