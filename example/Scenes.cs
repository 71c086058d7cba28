/*
 * Builds the two scenes that Engine.Frame runs by name after Application.LoadLevel, so Register
 * must run before the first load. Box makes each scene object, optionally under a parent whose
 * transform its offsets are relative to. Button adds a label, a collider and then a script. Level
 * gives MainScript prefabs (bricks, balls, exit) that stay outside the scene until they are
 * instantiated, so lookups by name or tag only ever find their copies.
 */
using UnityEngine;

/// <summary>
/// The two scenes, "menu" and "Level", as plain boxes: every object that the scripts look up, by
/// its name, with each script where the scripts expect it.
/// </summary>
public static class Scenes
{
	static readonly Color Sand = new Color(0.96484375f, 0.86328125f, 0.62109375f, 1);
	static readonly Color Ice = new Color(0.78515625f, 0.99609375f, 0.98828125f, 1);
	static readonly Color Wine = new Color(0.484375f, 0.015625f, 0.015625f, 1);

	/// <summary>
	/// The indexer overwrites, so calling this twice is harmless. A level name missing here makes
	/// Engine.Frame throw when that level loads.
	/// </summary>
	public static void Register()
	{
		Engine.Scenes["menu"] = Menu;
		Engine.Scenes["Level"] = Level;
	}

	/// <summary>
	/// A script added to a scene object gets its Awake inside AddComponent, so it runs before the
	/// objects added after it exist. Start runs on the next frame and sees the whole scene.
	/// </summary>
	static void Menu()
	{
		GameObject camera = Box("Main Camera", null, 0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<MenuScript>();
		Box("globalVariables", null, 0, 0, 0).AddComponent<globalVariables>();

		Transform menuCube = Box("menuCube", null, 2.3f, 0, 0).transform;
		Button<statisticsButtonScript>("statisticsButton", menuCube, 0, 2.4f, 0, "Statistics", Sand, 3, 0.8f, 0.2f);
		Button<easyButtonScript>("easytext", menuCube, 0, 1.2f, 0, "Easy", Sand, 3, 0.8f, 0.2f);
		Button<mediumButtonScript>("mediumtext", menuCube, 0, 0, 0, "Medium", Sand, 3, 0.8f, 0.2f);
		Button<hardButtonScipt>("hardtext", menuCube, 0, -1.2f, 0, "Hard", Sand, 3, 0.8f, 0.2f);
		Button<fullButtonScript>("buyfulltext", menuCube, 0, -2.6f, 0, "", Ice, 3, 1.2f, 0.2f);

		Transform rateMenu = Box("rateMenu", null, -1.66f, 1.5f, 0).transform;
		Button<rateButtonClick>("rateButton", rateMenu, 0, 0, 0, "", Ice, 3, 1.6f, 0.2f);
		GameObject tweet = Box("tweetButton", null, -1.66f, -1.5f, 0);
		tweet.AddComponent<tweetButtonClick>();
		tweet.AddComponent<BoxCollider>().size = new Vector3(1, 1, 0.2f);

		// At depth 10 the view reaches about 10 × tan 30° × 1024/768 ≈ 7.7 units to each side, so
		// this cube at x 20.5 starts outside it.
		Transform statisticsCube = Box("statisticsCube", null, 20.5f, 0, 0).transform;
		string[] texts = { "easyLevelText", "easyLevelBestText", "easyLevelTimeText", "easyLevelMazesText",
			"mediumLevelText", "mediumLevelBestText", "mediumLevelTimeText", "mediumLevelMazesText",
			"hardLevelText", "hardLevelBestText", "hardLevelTimeText", "hardLevelMazesText",
			"totalLevelText", "totalLevelTimeText", "totalLevelMazesText" };
		// Fifteen texts 0.55 apart run from y 4.2 down to 4.2 − 14 × 0.55 = −3.5. The Close button
		// sits one step lower, at −4.05.
		for (int i = 0; i < texts.Length; i++)
			Box(texts[i], statisticsCube, 0, 4.2f - i * 0.55f, 0).AddComponent<TextMesh>();
		Button<closeScript>("closeButton", statisticsCube, 0, -4.05f, 0, "Close", Wine, 2, 0.5f, 0.2f);
	}

	static void Level()
	{
		GameObject camera = Box("Main Camera", null, 0, 6.5f, 0);
		// Looking straight down makes Camera take world +z as screen up. At height 6.5 the view
		// reaches about 3.75 units in z and 5.0 in x each side.
		camera.transform.forward = new Vector3(0, -1, 0);
		camera.AddComponent<Camera>();
		// Any Awake on MainScript runs inside AddComponent, before the fields below are set.
		MainScript main = camera.AddComponent<MainScript>();

		main.brickHorizontal = Brick("brickHorizontal", 0.6f, 0.1f);
		main.brickVertical = Brick("brickVertical", 0.1f, 0.6f);
		main.floormat1 = new Material();
		main.floormat2 = new Material();
		main.floormat3 = new Material();
		main.wallmat1 = new Material();
		main.wallmat2 = new Material();
		main.wallmat3 = new Material();
		main.ball1 = Ball("ball1");
		main.ball2 = Ball("ball2");
		main.ball3 = Ball("ball3");
		main.ball4 = Ball("ball4");
		main.ball5 = Ball("ball5");
		main.ball6 = Ball("ball6");
		main.ball7 = Ball("ball7");
		main.ball8 = Ball("ball8");
		// Instantiate names the copy "exit(Clone)", the name Program's Show looks up.
		GameObject exit = Engine.Prefab("exit");
		BoxCollider exitBox = exit.AddComponent<BoxCollider>();
		exitBox.size = new Vector3(0.3f, 0.3f, 0.3f);
		exitBox.isTrigger = true;
		main.exitObject = exit.transform;

		GameObject floor = Box("Floor", null, 0, 0, 0);
		floor.AddComponent<MeshRenderer>();
		// Program's Show reads this 10 by 10 box to draw its map, 41 quarter-unit squares each
		// way.
		floor.AddComponent<BoxCollider>().size = new Vector3(10, 0, 10);
		Box("timetext1", null, 0, 0, 0).AddComponent<GUIText>();
		Box("timetext2", null, 0, 0, 0).AddComponent<GUIText>();

		// At x 30 this lies beyond the 5.0 units the camera sees across. Seen from above, the
		// button boxes are thin in y, and their z offsets put them above and below each other on
		// screen.
		Transform menuBox = Box("MenuBox", null, 30, 3, 0).transform;
		Button<continueButtonScript>("continueButton", menuBox, 0, 0, 0.4f, "", Sand, 1.5f, 0.1f, 0.5f);
		Button<exitButtonScript>("exitButton", menuBox, 0, 0, -0.4f, "", Sand, 1.5f, 0.1f, 0.5f);

		Transform winBox = Box("WinBox", null, 30, 3.5f, 0).transform;
		main.WinBox = winBox;
		GameObject youDidIt = Box("youdiditText", winBox, 0, 0, 0.9f);
		youDidIt.AddComponent<TextMesh>();
		youDidIt.AddComponent<AudioSource>();
		Box("timeText", winBox, -0.5f, 0, 0.5f).AddComponent<TextMesh>();
		Box("timeWinText", winBox, 0.5f, 0, 0.5f).AddComponent<TextMesh>();
		GameObject record = Box("recordSprite", winBox, 0, 0, 0.1f);
		record.AddComponent<SpriteRenderer>();
		record.AddComponent<AudioSource>();
		GameObject share = Box("tweetWinButton", winBox, 0, 0, -0.3f);
		share.AddComponent<tweetWinButtonClick>();
		share.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.1f, 0.3f);
		Button<continueButton2Script>("continueButton2", winBox, -0.6f, 0, -0.8f, "", Sand, 0.8f, 0.1f, 0.3f);
		Button<exitButton2Script>("exitButton2", winBox, 0.6f, 0, -0.8f, "", Sand, 0.8f, 0.1f, 0.3f);
	}

	/// <summary>
	/// new GameObject puts the object into the scene at once. Its x, y and z are relative to the
	/// parent, or are world coordinates when the parent is null.
	/// </summary>
	static GameObject Box(string name, Transform parent, float x, float y, float z)
	{
		GameObject box = new GameObject(name);
		box.transform.parent = parent;
		box.transform.localPosition = new Vector3(x, y, z);
		return box;
	}

	/// <summary>
	/// T is added last, so its Awake, which runs inside AddComponent, already finds the label and
	/// the collider.
	/// </summary>
	static void Button<T>(string name, Transform parent, float x, float y, float z, string text, Color color, float width, float height, float depth) where T : MonoBehaviour, new()
	{
		GameObject button = Box(name, parent, x, y, z);
		TextMesh label = button.AddComponent<TextMesh>();
		label.text = text;
		label.color = color;
		button.AddComponent<BoxCollider>().size = new Vector3(width, height, depth);
		button.AddComponent<T>();
	}

	static Transform Brick(string name, float width, float depth)
	{
		GameObject brick = Engine.Prefab(name);
		// Copies keep the tag, so every placed brick matches the "walls" lookup in Program's map.
		brick.tag = "walls";
		brick.AddComponent<MeshRenderer>();
		brick.AddComponent<BoxCollider>().size = new Vector3(width, 0.5f, depth);
		return brick.transform;
	}

	/// <summary>
	/// A ball of box 0.25 that rests on the floor at height 0.125; its speed and drag make an arrow
	/// held for half a second roll it, once it has come to rest, one cell (half a unit).
	/// </summary>
	static Transform Ball(string name)
	{
		GameObject ball = Engine.Prefab(name);
		ball.AddComponent<BoxCollider>().size = new Vector3(0.25f, 0.25f, 0.25f);
		ball.AddComponent<Rigidbody>().drag = 8;
		ball.AddComponent<AudioSource>();
		MoveScript move = ball.AddComponent<MoveScript>();
		move.speed = 476;
		move.bounceClip = new AudioClip();
		// Instantiate copies children too, so each ball's sound object comes with it.
		GameObject sound = Engine.Prefab("spheresound");
		sound.transform.parent = ball.transform;
		sound.AddComponent<AudioSource>();
		sound.AddComponent<rollingsoundScript>();
		return ball.transform;
	}
}
