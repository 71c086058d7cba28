using UnityEngine;

public class closeScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	void OnClickDown()
	{
		gameObject.GetComponent<TextMesh>().color = Color.white;
	}
	/// <summary>
	/// Restores the main menu layout as Escape in MenuScript does: menuCube and statisticsCube go
	/// back, and rateMenu and tweetButton return to x -1.66.
	/// </summary>
	void OnClick()
	{
		Transform t = GameObject.Find ("menuCube").transform;
		t.position = new Vector3(2.3f, t.position.y, t.position.z);
		
		t = GameObject.Find ("statisticsCube").transform;
		t.position = new Vector3(20.5f, t.position.y, t.position.z);

		t = GameObject.Find ("rateMenu").transform;
		t.position = new Vector3(-1.66f, t.position.y, t.position.z);

		t = GameObject.Find ("tweetButton").transform;
		t.position = new Vector3(-1.66f, t.position.y, t.position.z);

	}
	// Update is called once per frame
	void Update () {
		// OnClickDown turns the label white. On touch platforms the colour returns once no finger
		// is down, and elsewhere on mouse release.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform ==  RuntimePlatform.WP8Player)
		{
			if(Input.touchCount == 0)
			{
				Color c = new Color(0.484375f, 0.015625f, 0.015625f, 1);
				gameObject.GetComponent<TextMesh>().color = c;
			}
		}
		else
		{
			if(Input.GetMouseButtonUp(0))
			{
				Color c = new Color(0.484375f, 0.015625f, 0.015625f, 1);
				gameObject.GetComponent<TextMesh>().color = c;
			}
		}
	}
}
