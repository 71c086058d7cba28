/*
 * Medium difficulty button. On release it writes complexity 2 into globalVariables, which outlives
 * the scene change, and then loads Level. Pressing whitens the text, and Update restores its idle
 * color once touches end or the mouse button comes up.
 */
using UnityEngine;

public class mediumButtonScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnClickDown()
	{
		gameObject.GetComponent<TextMesh>().color = Color.white;
	}
	void OnClick()
	{
		GameObject.Find("globalVariables").GetComponent<globalVariables>().complexity = 2;
		Application.LoadLevel("Level");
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
