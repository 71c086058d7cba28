using UnityEngine;
using System.Collections;
using System;
using GoogleMobileAds.Api;

public class MainScript : MonoBehaviour {
	public Transform brickVertical;
	public Transform brickHorizontal;

	public int mazeWidth = 20;
	public int mazeHeight = 15;

	public Transform ball1;
	public Transform ball2;
	public Transform ball3;
	public Transform ball4;
	public Transform ball5;
	public Transform ball6;
	public Transform ball7;
	public Transform ball8;

	public Transform exitObject;

	public Material floormat1;
	public Material wallmat1;

	public Material floormat2;
	public Material wallmat2;

	public Material floormat3;
	public Material wallmat3;

	public bool stopGame;

	public float time1 ;

	private int[,] maze;
	private int[] mazeStringPrev;
	private int nextSetId;
	private int[] mazeString;

	private GUIText gT1;
	private GUIText gT2;

	private Transform menuBox;
	public Transform WinBox;

	public bool paused = false;

	private int complexity = 0;

	private bool gameOver = false;

	// For google mobile ad

	public InterstitialAd interstitial; // инициализация межстраничной рекламы
	public bool interst = false; // Флаг, был ли показан межстраничный баннер.
	private bool intFailed = false; // Была ли ошибка при загрузке межстраничного баннера.
	private bool intLoaded = false; // Был ли межстраничный баннер загружен.

	private float timePressed = 0; // время последнего вызова twitterShare, в секундах

	// Use this for initialization
	void Start () {

        intLoaded = false;
        intFailed = false;

        // Initialize an InterstitialAd.
        if (Application.platform == RuntimePlatform.Android)
        {

            // Start may run again on a reused object, so the ad is created only once. The event
            // handlers, however, are added again on each call.
            if (interstitial == null) // выполняется инициализация межстраничного баннера, если она не была сделана.
                interstitial = new InterstitialAd("YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID");

            // Create an empty ad request.
            AdRequest request1 = new AdRequest.Builder().Build();
            // Load the interstitial with the request.
            interstitial.LoadAd(request1);

            // Called when the ad is closed.
            interstitial.OnAdClosed += HandleAdClosed;

            // Called when an ad is loaded.
            interstitial.OnAdLoaded += HandleAdLoaded;

            // Called when an ad request failed to load.
            interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {

            if (interstitial == null) // выполняется инициализация межстраничного баннера, если она не была сделана.
                interstitial = new InterstitialAd("YOUR_IOS_INTERSTITIAL_AD_UNIT_ID");

            // Create an empty ad request.
            AdRequest request1 = new AdRequest.Builder().Build();
            // Load the interstitial with the request.
            interstitial.LoadAd(request1);

            // Called when the ad is closed.
            interstitial.OnAdClosed += HandleAdClosed;

            // Called when an ad is loaded.
            interstitial.OnAdLoaded += HandleAdLoaded;

            // Called when an ad request failed to load.
            interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
        }

        BeginGame();
	} // End of Start() _________________________________________________

	void HandleAdLoaded(object sender, EventArgs e)
	{
		intLoaded = true;
	}

	void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
	{
		intFailed = true;
	}

	void HandleAdClosed(object sender, EventArgs e)
	{
		interst = false;
	}

	void BeginGame() {

		gT1 = GameObject.Find ("timetext1").GetComponent<GUIText> ();
		gT2 = GameObject.Find ("timetext2").GetComponent<GUIText> ();
		Color myColor = gT1.material.color;
		myColor.a = 0.7f;
		Color myColor1 = gT2.material.color;
		myColor1.a = 0.7f;
		gT1.material.color = myColor;
		gT2.material.color = myColor1;

		// Устанавливаем язык кнопок

		GameObject label;

		if (Application.systemLanguage == SystemLanguage.Russian) {

			label = GameObject.Find ("continueButton");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "Далее";
			}

			label = GameObject.Find ("continueButton2");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "Далее";
			}

			label = GameObject.Find ("exitButton");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "Выход";
			}

			label = GameObject.Find ("exitButton2");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "Выход";
			}

			label = GameObject.Find ("youdiditText");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "Вы вышли!";
			}

			label = GameObject.Find ("timeText");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "Время:";
			}
		} else {

			label = GameObject.Find ("continueButton");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "Continue";
			}

			label = GameObject.Find ("continueButton2");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "Continue";
			}

			label = GameObject.Find ("exitButton");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "Exit";
			}

			label = GameObject.Find ("exitButton2");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "Exit";
			}

			label = GameObject.Find ("youdiditText");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "You did it!";
			}

			label = GameObject.Find ("timeText");
			if (label != null) {
				label.GetComponent<TextMesh> ().text = "Time:";
			}
		}

		gameOver = false;

		float winScale = 1;

		complexity = 0;

		stopGame = false;
		paused = false;

		GameObject obj;

		time1 = 0;

		obj = GameObject.Find ("recordSprite");
		if (obj != null) {
			obj.GetComponent<SpriteRenderer> ().enabled = false;
		}

		// Complexity is reset to 0 just above, so this branch always runs. It falls back to 3 when
		// the scene is started without a globalVariables object.
		if (complexity == 0) {
			if (GameObject.Find ("globalVariables") == null) {
				complexity = 3;
			} else {
				complexity = GameObject.Find ("globalVariables").GetComponent<globalVariables> ().complexity;
			}
		}

		switch (complexity) {

		case 1:
			mazeWidth = 12;
			mazeHeight = 9;
			Camera.main.fieldOfView = 44;
			winScale = 0.75f;
			break;

		case 2:
			mazeWidth = 20;
			mazeHeight = 15;
			Camera.main.fieldOfView = 65;
			winScale = 1;
			break;

		case 3:
			mazeWidth = 28;
			mazeHeight = 21;
			Camera.main.fieldOfView = 83;
			Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, Camera.main.transform.position.y, -0.48f);
			winScale = 1.2f;
			break;


		}

		GameObject floor = GameObject.Find ("Floor");
		if(floor != null) {
			// Scale is relative to the 20 x 15 layout. Example: 28 x 21 gives (1.4, 1, 1.05).
			floor.transform.localScale = new Vector3(((float)mazeWidth/20),1, ((float)mazeHeight/15)*0.75f); 
		}

		// Range with int bounds excludes the upper bound, so this picks a theme from 1 to 3.
		// Random.Range(1, 9) below likewise picks one of the eight balls.
		int randmat = UnityEngine.Random.Range (1, 4);

		switch (randmat) {

		case 1:
			// Assigning to the brick prefabs changes the material for every wall BuildMaze creates
			// afterwards, so this must run before BuildMaze.
			floor.GetComponent<MeshRenderer>().material = floormat1;
			brickHorizontal.GetComponent<MeshRenderer>().material = wallmat1;
			brickVertical.GetComponent<MeshRenderer>().material = wallmat1;
			break;
		case 2:
			floor.GetComponent<MeshRenderer>().material = floormat2;
			brickHorizontal.GetComponent<MeshRenderer>().material = wallmat2;
			brickVertical.GetComponent<MeshRenderer>().material = wallmat2;
			break;
		case 3:
			floor.GetComponent<MeshRenderer>().material = floormat3;
			brickHorizontal.GetComponent<MeshRenderer>().material = wallmat3;
			brickVertical.GetComponent<MeshRenderer>().material = wallmat3;
			break;


		}


		maze = new int[mazeHeight, mazeWidth];

		// Reseeds from the current generator state before the maze is generated.
		UnityEngine.Random.seed = UnityEngine.Random.Range (0, 1000000000);

		mazeString = new int[mazeWidth];
		mazeStringPrev = new int[mazeWidth];

		GenerateMaze ();
		BuildMaze ();

		int randNum = UnityEngine.Random.Range (1, 9);
		// Snaps the start to a row centre. Example: height 15 gives z from -3.5 to 3.5 in steps of
		// 0.5.
		float rnd = (UnityEngine.Random.Range (0, mazeHeight)) / 2f - (mazeHeight - 1) / 4f;

		switch (randNum) {
		case 1: 
			UnityEngine.Object.Instantiate (ball1, new Vector3 (-mazeWidth / 4f + 0.15f, 1.13f, rnd), Quaternion.identity);
			break;

		case 2: 
			UnityEngine.Object.Instantiate (ball2, new Vector3 (-mazeWidth / 4f + 0.15f, 1.13f, rnd), Quaternion.identity);
			break;

		case 3: 
			UnityEngine.Object.Instantiate (ball3, new Vector3 (-mazeWidth / 4f + 0.15f, 1.13f, rnd), Quaternion.identity);
			break;

		case 4: 
			UnityEngine.Object.Instantiate (ball4, new Vector3 (-mazeWidth / 4f + 0.15f, 1.13f, rnd), Quaternion.identity);
			break;

		case 5: 
			UnityEngine.Object.Instantiate (ball5, new Vector3 (-mazeWidth / 4f + 0.15f, 1.13f, rnd), Quaternion.identity);
			break;

		case 6: 
			UnityEngine.Object.Instantiate (ball6, new Vector3 (-mazeWidth / 4f + 0.15f, 1.13f, rnd), Quaternion.identity);
			break;

		case 7: 
			UnityEngine.Object.Instantiate (ball7, new Vector3 (-mazeWidth / 4f + 0.15f, 1.13f, rnd), Quaternion.identity);
			break;

		case 8: 
			UnityEngine.Object.Instantiate (ball8, new Vector3 (-mazeWidth / 4f + 0.15f, 1.13f, rnd), Quaternion.identity);
			break;
		}

		rnd = UnityEngine.Random.Range (0, mazeHeight) / 2f - (mazeHeight - 1) / 4f;

		UnityEngine.Object.Instantiate (exitObject, new Vector3 (mazeWidth / 4f-0.3f, 0.0f, rnd), Quaternion.identity);

		menuBox = GameObject.Find ("MenuBox").transform;
		menuBox.localScale = new Vector3(winScale, winScale, winScale);
		WinBox.localScale = new Vector3(winScale, winScale, winScale);

	} // End of BeginGame()=================================================================

	void FixedUpdate() { // Таймер

		if (stopGame == false) {

			time1 = time1 + Time.fixedDeltaTime;

			// Example: 12.07 s shows as "12.07": the hundredths are padded to two digits.
			int wholeSeconds = Mathf.FloorToInt (time1);
			int hundredths = Mathf.FloorToInt ((time1 - wholeSeconds) * 100);

			if (Application.systemLanguage == SystemLanguage.Russian) {
				gT1.text = "Время: " + wholeSeconds.ToString () + "." + hundredths.ToString ("00");
				gT2.text = "Время: " + wholeSeconds.ToString () + "." + hundredths.ToString ("00");
			} else {
				gT1.text = "Time: " + wholeSeconds.ToString () + "." + hundredths.ToString ("00");
				gT2.text = "Time: " + wholeSeconds.ToString () + "." + hundredths.ToString ("00");
			}

		} else if (gameOver == false) {
			gameOver = true;
			paused = true;

			int wholeSeconds = Mathf.FloorToInt (time1);
			int hundredths = Mathf.FloorToInt ((time1 - wholeSeconds) * 100);

			// A stored value of 0 means no record exists yet for this difficulty, so the first
			// finish always sets the record.
			if (PlayerPrefs.GetFloat ("Record " + complexity.ToString ()) == 0 || PlayerPrefs.GetFloat ("Record " + complexity.ToString ()) > time1) {
				PlayerPrefs.SetFloat ("Record " + complexity.ToString (), time1);
				StartCoroutine (ShowRecordStamp ());
			}

			// Keys are suffixed with the difficulty, so each level keeps its own total time and
			// count of finished rounds.
			PlayerPrefs.SetFloat ("Time " + complexity.ToString (), PlayerPrefs.GetFloat ("Time " + complexity.ToString ()) + time1);
			PlayerPrefs.SetInt ("Done " + complexity.ToString (), PlayerPrefs.GetInt ("Done " + complexity.ToString ()) + 1);

			if (Application.systemLanguage == SystemLanguage.Russian) {
				GameObject.Find ("timeWinText").GetComponent<TextMesh> ().text = wholeSeconds.ToString () + "." + hundredths.ToString ("00") + " сек.";
			} else {
				GameObject.Find ("timeWinText").GetComponent<TextMesh> ().text = wholeSeconds.ToString () + "." + hundredths.ToString ("00") + " sec";
			}

			WinBox.position = new Vector3 (0, WinBox.position.y, WinBox.position.z);

			GameObject.Find ("youdiditText").GetComponent<AudioSource> ().Play ();

		}
	}

	// Update is called once per frame
	void Update () {

		// Если включена пауза (paused == true), то время останавливается.

		if (paused == true) {
			// A time scale of 0 also stops FixedUpdate, which freezes the timer while the menu is
			// open.
			Time.timeScale = 0;
			GameObject.Find ("spheresound").GetComponent<AudioSource> ().volume = 0;
		} else {
			Time.timeScale = 1;
		}

		// Если не выводится рекламная заставка (intLoaded == true || intFailed == true), то игровой цикл идет.
		
		if (intLoaded == true || intFailed == true || (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android)) {

			if (Input.touchCount > 0) {
				
				var touch = Input.GetTouch (0);
				
				if (touch.phase.Equals (TouchPhase.Began)) {
					OnTouchBegan (touch.position);
				} else if (touch.phase.Equals (TouchPhase.Ended)) {
					OnTouchEnded (touch.position);
				}
				
			}
			// Touches are also reported as the left mouse button, so the mouse is read only when
			// no finger is down.
			else if (Input.GetMouseButtonDown(0)) {
				OnTouchBegan(Input.mousePosition);
			}
			else if (Input.GetMouseButtonUp(0)) {
				OnTouchEnded(Input.mousePosition);
			}

			// Если кнопка Esc была нажата

			if (Input.GetKeyDown(KeyCode.Escape)) {

				// Escape closes the pause menu during play, opens it when the game is unpaused,
				// and returns to the menu scene after the round has ended.
				if (paused == true && stopGame == false) { // ..и пауза была ВКЛючена, то

					Transform tm = GameObject.Find ("MenuBox").transform; // окно меню сдвигается в сторону (позицию x = 30), и пауза ОТКЛючается
					tm.position = new Vector3 (30, tm.position.y, tm.position.z);
					paused = false;

				} else if (paused == false) { // ..либо, если пауза была ОТКЛючена, то

					Transform tm = GameObject.Find ("MenuBox").transform; // окно двигается в позицию x = 0, а пауза ВКЛючается.
					tm.position = new Vector3 (0, tm.position.y, tm.position.z);
					paused = true;

				} else if (stopGame == true) {
					
					Application.LoadLevel ("menu");
					
				}

			}

		}
	}

	/// <summary>
	/// Waits in real time because the game is paused at this point and Time.timeScale is 0, so a
	/// scaled wait would never finish.
	/// </summary>
	IEnumerator ShowRecordStamp () {

		GameObject obj = GameObject.Find ("recordSprite");

		yield return StartCoroutine (WaitForRealSeconds(1));

		obj.GetComponent<SpriteRenderer>().enabled = true;
		obj.GetComponent<AudioSource>().Play();

		yield return null;

	}

	IEnumerator WaitForRealSeconds (float time) {

		float start = Time.realtimeSinceStartup;

		while (Time.realtimeSinceStartup < start + time)
		{
			yield return null;
		}

	}

	void OnTouchBegan(Vector2 screenPos) {

		int pauseButtonScreenX = Mathf.FloorToInt(Screen.width * 0.9f);
		int pauseButtonScreenY =  Mathf.FloorToInt(Screen.height * 0.9f);

		// The top-right tenth of the screen in each direction acts as the pause button. It stops
		// working once the round is over.
		if (screenPos.x > pauseButtonScreenX && screenPos.y > pauseButtonScreenY && gameOver == false) {

			paused = true;
			menuBox.position = new Vector3 (0, menuBox.position.y, menuBox.position.z);

		}
		else
		{
			Ray ray = Camera.main.ScreenPointToRay (screenPos);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit)) {
				if (hit.collider != null && hit.collider.gameObject != null) {
					// DontRequireReceiver lets taps on walls or the floor pass silently when
					// nothing handles the message.
					hit.collider.gameObject.SendMessage ("OnClickDown", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
	
	void OnTouchEnded(Vector2 screenPos) {

			Ray ray = Camera.main.ScreenPointToRay (screenPos);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit)) {
				if (hit.collider != null && hit.collider.gameObject != null) {
					hit.collider.gameObject.SendMessage ("OnClick", SendMessageOptions.DontRequireReceiver);
				}
			}
	}
	
	//******************************************************************************************
	//* MAZE GENERATOR
	//******************************************************************************************
	
	void GenerateMaze(){
		// Set ids start at 1 because 0 marks an unassigned cell while the next row is being built.
		nextSetId = 1;
		
		for(int i=0; i<mazeWidth; i++){
			mazeString[i] = nextSetId;
			nextSetId++;
		}
		
		// Every cell starts with both its right and bottom walls, value 3. The generator only ever
		// removes walls.
		for(int y=0; y<mazeHeight; y++){
			for(int x=0; x<mazeWidth; x++){
				maze[y,x] = 3;
			}
		}
		
		
		for(int i=0; i<mazeHeight; i++){	
			GenerateMazeString(i);
		}
	}

	void GenerateMazeString(int mazeStringNum){


		int k = 0;

		// Eller's algorithm pass for one row: tries merging adjacent cells of different sets, and
		// stops after mazeWidth/2 random picks that land on an already-joined pair. Example: width
		// 20 allows 10 such misses before the row is finished, so larger mazes get more merges per
		// row.
		while (k < mazeWidth/2) {  // Важный параметр- сколько случайных стен будет убрано из подиления лабиринта. Чем больше это число, тем запутаннее лабиринт.
			int r = UnityEngine.Random.Range(0, mazeWidth-1);
			int A = mazeString[r];     //set A in position of random maze string value
			int B = mazeString[r+1];   //set B in position of maze string value next to random value

			if(A != B)   //If A and B are not equal
			{
				for(int j=0; j<mazeWidth; j++){   //Loop through positions in lines string
					if(mazeString[j] == B){   //If B is found
						mazeString[j] = A;    //Set B equal to A
					}
				}

				// Cell value bit 1 is the right wall and bit 2 is the bottom wall, so 3 means
				// both. Subtracting 1 only when the right wall is present leaves the bottom bit
				// untouched.
				if (maze[mazeStringNum, r] == 1 || maze[mazeStringNum, r] == 3){  //Set wall down state to false if it is true
					
					maze[mazeStringNum, r]--;
				}
			} 
			else
			{
				k++;
			}
		}

		
		//******************************************************************************************
		//* build a string for the next loop
		//******************************************************************************************
		
		if(mazeStringNum < mazeHeight-1){
			
			//* set the new maze string, setting old values to zero
			for(int i=0; i<mazeWidth; i++){   
				mazeStringPrev[i] = mazeString[i];  //set the old maze strings values to mazeString[x]
				mazeString[i] = 0;                  //clear the mazeString
			}

			// Holds sets already carried down. Its size is nextSetId because set ids are always
			// less than nextSetId, and zero never appears as a real id, so unused slots stay out
			// of the way.
			int[] values = new int[nextSetId];      //array for setting attached tunnel values to zero
			int count = 0;

			for(int t=0; t<mazeWidth; t++){		//for each value in the list
				int setVal = mazeStringPrev[t];		//set value to be searched
				bool valPresent = false;			//false if the value has been set to zero 
				
				// loop through array looking for attached tunnel values
				for(int v=0; v<nextSetId; v++){		
					if(values[v] == setVal){	
						valPresent = true;			//becomes true if setVal has been set to zero
					}
				}
				
				if(valPresent == false){	//if setVal is not already known
					//count number of times setVal is in array
					int setCount = 0;
					for(int s=0; s<mazeWidth; s++){
						if(mazeStringPrev[s] == setVal){
							setCount++;
						}
					}
					
					//put the positions of setVal in another array for easy reference
					int[] setValPos = new int[setCount];
					setCount = 0;
					for(int p=0; p<mazeWidth; p++){
						if(mazeStringPrev[p] == setVal){
							setValPos[setCount] = p;
							setCount++;
						}
					}
					
					//select at least one instance of the value and give it to the mazeString array
					int r = UnityEngine.Random.Range(0, setCount);    //selects a random tunnel with the same value
					int n = setValPos[r];
					
					// Each set from the previous row must keep at least one opening downward,
					// otherwise that set would be sealed off and the maze would lose connectivity.
					if(maze[mazeStringNum, n] > 1){   //if the tunnel has a bottom wall
						maze[mazeStringNum, n] = maze[mazeStringNum, n] - 2;  //knock it down so the player can use the tunnel
					}
					
					mazeString[n] = setVal;     //set new line with the original value
					
					values[count] = setVal;     //remember we have set that value already
					count++;                    //count it for the array
				}
			}

			//******************************************************************************************
			//* randomly knock down some more walls to create new attached tunnels
			//******************************************************************************************

			count = 0;
			// Makes exactly four extra attempts per row. A pick that hits a cell already carried
			// down uses up an attempt, but opening a new cell does not, so the loop ends once four
			// picks land on filled cells.
			while (count < 4) {    //how many opportunities we have to create a new attached tunnel
				int r = UnityEngine.Random.Range (0, mazeWidth); //select a random tunnel
				if (mazeString [r] > 0) { //if it already has a new value, we don't want to connect it to anything else
					count++;
				
				} else if (maze [mazeStringNum, r] > 1) {   //if we can knock down the bottom wall
					maze [mazeStringNum, r] = maze [mazeStringNum, r] - 2;   //knock it down so the player can use the tunnel
					mazeString [r] = mazeStringPrev [r];     //set the new maze string to the tunnel's original value
				}
			}
			
			//******************************************************************************************
			//* provide new values for any remaining tunnels
			//******************************************************************************************

			for (int i = 0; i < mazeWidth; i++) {
				// Cells that got no opening from above start a fresh set id, so nextSetId keeps
				// growing across rows and ids never collide.
				if (mazeString [i] == 0) {    //if the tunnel has not been assigned a new value at this point
					mazeString [i] = nextSetId;   //set the tunnel to the current new value
					nextSetId++;                  //increment so the next value will be different
				}
			}
		}

		//******************************************************************************************
		//* on last string, make sure that all the no attached tunnels are connected for the player
		//******************************************************************************************
		
		if(mazeStringNum == mazeHeight-1){
			// The last row merges every pair of neighbouring cells that are still in different
			// sets, so all regions end up joined and a path exists between any two cells.
			for(int i=0; i<mazeWidth-1; i++){
				if(mazeString[i] != mazeString[i+1]){       //if next value string is different
					int A = mazeString[i];                  //store value
					int B = mazeString[i+1];                //store next value
					for(int j=0; j<mazeWidth; j++){         //for each position in mazeString
						if(mazeString[j] == B){             //if it has the next value
							mazeString[j] = A;              //set it the same value as the starting string value
						}
					}
					// Only the right wall is removed here. The bottom walls of the last row stay
					// in place and form the outer border.
					if (maze[mazeStringNum, i] == 1 || maze[mazeStringNum, i] == 3){  //delete wall on last mazeString
						maze[mazeStringNum, i]--;           //knock the wall down so there's a way for the player
					}
				}
			}
		}
	}

	void BuildMaze(){
		
		//******************************************************************************************
		//* Search for any old maze and destroy it
		//******************************************************************************************
		
		GameObject[] objs = GameObject.FindGameObjectsWithTag("walls");
		foreach(GameObject obj in objs){
			Destroy(obj);
		}
		
		//******************************************************************************************
		//* First create a single continuous wall across the top
		//******************************************************************************************
		
		for(int i=0; i<mazeWidth; i++){
			
			// Cells are half a unit wide, centred on the origin. Example: for width 20, cell 0
			// sits at x = -5 + 0.2.
			float xPos = (float) i/2 - (float) mazeWidth/4 + .2f;
			float zPos = (float) mazeHeight/4 + .05f;
			UnityEngine.Object.Instantiate (brickHorizontal, new Vector3(xPos, 0.00f, zPos), Quaternion.identity);
		}

		//******************************************************************************************
		//* Then build a wall across the LHS
		//******************************************************************************************
		
		for(int i=0; i<mazeHeight; i++){
			
			float xPos = (float) i/2 - (float) mazeHeight/4 + .25f;
			float zPos = (float) mazeWidth/4 + .05f;
			UnityEngine.Object.Instantiate (brickVertical, new Vector3(-zPos, 0.00f, xPos), Quaternion.identity);
		}
		
		//******************************************************************************************
		//* Then build down and across any existing walls
		//******************************************************************************************
		
		// chheck the maze string from start to finish
		for(int y=0; y<mazeHeight; y++){    
			
			for(int x=0; x<mazeWidth; x++){	 
				if (maze[y, x] == 1 || maze[y, x] == 3){
					
					//* we need a down wall
					float xPos = (float) x/2 - (float) mazeWidth/4 + .45f;
					// Z is negated so row 0 is at the top, next to the continuous top wall built
					// above.
					float zPos = -((float) y/2 - (float) mazeHeight/4 + .25f);
					UnityEngine.Object.Instantiate (brickVertical, new Vector3(xPos, 0.00f, zPos), Quaternion.identity);
				}
				// Values 2 and 3 both carry the bottom wall bit.
				if(maze[y, x] > 1){ 
					
					//* we need an across wall	
					float xPos = (float) x/2 - (float) mazeWidth/4 + .2f;
					float zPos = -((float) y/2 - (float) mazeHeight/4 + .45f);
					UnityEngine.Object.Instantiate (brickHorizontal, new Vector3(xPos, 0.00f, zPos), Quaternion.identity);
				}

			}
		}

	}

	public void LoadMenu() {

		ShowAd (); // Была вызвана кнопка "далее", которая загружает меню.

		Transform tm = GameObject.Find ("MenuBox").transform;
		tm.position = new Vector3 (30, tm.position.y, tm.position.z);
		// Clears paused on the MainScript attached to the camera so Update resets Time.timeScale
		// to 1 before the menu scene loads.
		Camera.main.GetComponent<MainScript> ().paused = false;
		Application.LoadLevel ("menu");
	}

	public void ShowAd () {
		//----------------------Кусок кода для межстраничного баннера---------------------------
		
		interst = false;
		
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) {
			// intLoaded is checked together with IsLoaded, so the ad is shown only after the
			// loaded event has fired.
			if(intLoaded == true && interstitial.IsLoaded()) { // межстраничный баннер был загружен, как проверка на попытку загрузки (лаги)...
				interstitial.Show(); // Показывается межстраничный баннер.
				interst = true; // Обозначаем, что межстраничный баннер был показан
				
			}
		}
	}

	public void twitterShare(string text  , string url , string related , string hashtags , string lang = "en" )
	{
		
		// Ignores repeated share taps within 3 real seconds. The timestamp below is updated on
		// every call, including calls that were ignored.
		if (Time.realtimeSinceStartup > timePressed + 3) {
		
			
			
		if ( Application.platform == RuntimePlatform.IPhonePlayer )
		{
			// The app scheme gets only the message and the url. The text is passed unescaped and
			// fixed hashtags are appended.
			Application.OpenURL(
				"twitter://post?"+
				"message=" + text 
				+ "%20" + WWW.EscapeURL (url)
				+ "%20%23rndmaze"
				+ "%20%23ios");//respect that not all parameters are possible, because we'll launch the app itself
		}
		else
		{
			Application.OpenURL(
				"https://twitter.com/intent/tweet?"+
				"text=" + WWW.EscapeURL (text)
				+ "&url=" + WWW.EscapeURL (url)
				+ "&related=" + WWW.EscapeURL (related)
				+ "&hashtags=" + WWW.EscapeURL (hashtags)
				+ "&lang=" + WWW.EscapeURL (lang));
		}
	}
	
		timePressed = Time.realtimeSinceStartup;
	}

} // End of class-MainScript
