/*
 * Runs the main menu scene: at start it requests a bottom banner ad, resets the time scale, keeps
 * the screen awake and sets the localized label texts. Each frame it turns the first touch, or the
 * left mouse button when no finger is down, into a raycast from the main camera. It sends
 * OnClickDown on press and OnClick on release to whatever object is hit, and the button scripts
 * take their input this way. Escape either restores the menu layout or quits. twitterShare opens a
 * tweet composer only when more than three seconds have passed since its previous call.
 */
using UnityEngine;
using VoxelBusters.AndroidNatives;
using GoogleMobileAds.Api;

public class MenuScript : MonoBehaviour {
	private BannerView bannerView;
	/// <summary>
	/// Real time of the last twitterShare call. It is compared with Time.realtimeSinceStartup, so
	/// timeScale does not affect it.
	/// </summary>
	float timePressed;
	// Use this for initialization
	void Start () {
		timePressed = 0;
		string adUnitId = string.Empty;
		if(Application.platform == RuntimePlatform.Android)
		{
			adUnitId = "YOUR_ANDROID_AD_UNIT_ID";
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			adUnitId = "YOUR_IOS_AD_UNIT_ID";
		}
		if(bannerView == null)
			bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
		// timeScale is global and survives scene loads, so it is set back to 1 here in case the
		// previous scene changed it.
		Time.timeScale = 1.0f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Each named object must exist in the menu scene. Otherwise GameObject.Find returns null
		// and the text assignment throws.
		if(Application.systemLanguage ==  SystemLanguage.Russian)
		{
			GameObject.Find("statisticsButton").GetComponent<TextMesh>().text = "Статистика";
			GameObject.Find ("easytext").GetComponent<TextMesh>().text = "Легко";
			GameObject.Find ("mediumtext").GetComponent<TextMesh>().text = "Средне";
			GameObject.Find ("hardtext").GetComponent<TextMesh>().text = "Сложно";
			GameObject.Find ("buyfulltext").GetComponent<TextMesh>().text = "Кликните здесь, чтобы убрать рекламу\nи добавить экстремальный уровень";
			GameObject.Find("rateButton").GetComponent<TextMesh>().text = "Если вам понравилась игра RndMaze, \nпожалуйста, кликните сюда и оцените её! \nСпасибо за вашу поддержку!";
		}
		else
		{
			GameObject.Find ("buyfulltext").GetComponent<TextMesh>().text = "Click here to remove ads\nand to add new extreme level";
			GameObject.Find("rateButton").GetComponent<TextMesh>().text = "If you enjoy playing RndMaze, \nplease click here to rate it! \n Thank you for your support!";
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Only the first touch is used. Press and release may land on different objects, and the
		// one under the release point gets OnClick. Touches are also reported as the left mouse
		// button, so the mouse is read only when no finger is down.
		if (Input.touchCount > 0) 
		{
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began) 
				OnTouchBegan(touch.position);
			else if (touch.phase == TouchPhase.Ended) 
				OnTouchEnded(touch.position);
		}
		else if (Input.GetMouseButtonDown(0)) 
		{
			OnTouchBegan(Input.mousePosition);
		} 
		else if (Input.GetMouseButtonUp(0)) 
		{
			OnTouchEnded(Input.mousePosition);
		}
		if (Input.GetKeyDown("escape")) 
		{
			// This code moves statisticsCube to x 20.5 to put it away, so x below 10 means it is
			// showing. Escape then puts the four objects back to the same positions
			// closeScript.OnClick uses, and it only quits when the main layout is already shown.
			if(GameObject.Find ("statisticsCube").transform.position.x < 10) 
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
			else
			{
				Application.Quit();
			}
		}
	}
	private void OnTouchBegan(Vector2 screenPos) {		
		// Only the first collider along the ray gets the message. DontRequireReceiver keeps
		// objects without an OnClickDown method from raising an error.
		Ray ray = Camera.main.ScreenPointToRay(screenPos);
		RaycastHit hitInfo;
		if (Physics.Raycast(ray, out hitInfo)) 
			if (hitInfo.collider != null && hitInfo.collider.gameObject != null) 
				hitInfo.collider.gameObject.SendMessage("OnClickDown", SendMessageOptions.DontRequireReceiver);
	}
	
	private void OnTouchEnded(Vector2 screenPos) {		
		Ray ray = Camera.main.ScreenPointToRay(screenPos);
		RaycastHit hitInfo;
		if (Physics.Raycast(ray, out hitInfo)) 
			if (hitInfo.collider != null && hitInfo.collider.gameObject != null) 
				hitInfo.collider.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	
	public void twitterShare(
	                         string text,
	                         string url,
	                         string related,
	                         string hashtags,
	                         string lang = "en")
	{
		// timePressed is reset on every call, even ignored ones. Repeated presses less than 3
		// seconds apart open nothing, and the first call after a longer gap opens the composer.
		if (Time.realtimeSinceStartup > timePressed + 3) 
		{
			// iOS uses the Twitter app URL scheme with fixed hashtags. Other platforms use the web
			// intent with every parameter escaped.
			if(UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
				Application.OpenURL("twitter://post?message="+text+"%20"+WWW.EscapeURL(url)+"%20%23rndmaze%20%23ios");
			else
				Application.OpenURL("https://twitter.com/intent/tweet?text=" + WWW.EscapeURL(text)+"&url="+WWW.EscapeURL(url)+"&related="+WWW.EscapeURL(related)+"&hashtags="+WWW.EscapeURL(hashtags)+"&lang="+WWW.EscapeURL(lang));
		}
		timePressed = Time.realtimeSinceStartup;
	}



}
