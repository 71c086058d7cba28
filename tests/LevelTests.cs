/*
 * Drives the level scene through the program's text commands and single engine frames, and checks
 * the maze's shape, the timer, the ball's movement and sounds, the records kept on a win, the
 * pause and win menus, the share link and the interstitial ad. Most tests enter through Level,
 * which picks the difficulty in the menu. They end a round with ReachExit, which puts the ball on
 * the exit instead of steering it there.
 */
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// Options go to Program.Start, so a row can choose its platform and language; the frame after
	/// the click lets the Level scene load before MainScript is read from the camera.
	/// </summary>
	static MainScript Level(string button, params string[] options)
	{
		Program.Start(options);
		Program.Run("click " + button);
		Frames(1);
		return Camera.main.GetComponent<MainScript>();
	}

	static Transform Ball()
	{
		return ((MoveScript)Object.FindObjectsOfType(typeof(MoveScript)).Single()).transform;
	}

	/// <summary>
	/// After a 1.2 s wait, sets the ball straight onto the exit's x and z at height 0.125 and runs
	/// two frames with it there.
	/// </summary>
	static void ReachExit()
	{
		Program.Run("wait 1.2");
		Vector3 exit = GameObject.Find("exit(Clone)").transform.position;
		Ball().position = new Vector3(exit.x, 0.125f, exit.z);
		Frames(2);
	}

	/// <summary>
	/// A point is open when it lies strictly inside no wall's box on x and z, using half the
	/// collider size: a wall at x = 1 with size 0.5 blocks only 0.75 &lt; x &lt; 1.25, so 0.75
	/// itself counts as open.
	/// </summary>
	static bool Open(GameObject[] walls, float x, float z)
	{
		return !walls.Any(wall =>
		{
			Vector3 at = wall.transform.position, half = wall.GetComponent<BoxCollider>().size / 2;
			return System.Math.Abs(x - at.x) < half.x && System.Math.Abs(z - at.z) < half.z;
		});
	}

	/// <summary>
	/// The floor's scale follows the grid: easy, 12 by 9, expects (0.6, 1, 0.45) and hard, 28 by
	/// 21, expects (1.4, 1, 1.05).
	/// </summary>
	[Theory]
	[InlineData("easytext", 12, 9, 44)]
	[InlineData("mediumtext", 20, 15, 65)]
	[InlineData("hardtext", 28, 21, 83)]
	public void LevelBuildsAPerfectMazeForTheChosenDifficulty(string button, int width, int height, float fieldOfView)
	{
		MainScript main = Level(button);
		Assert.Equal(fieldOfView, Camera.main.fieldOfView);
		Assert.Equal(new Vector3(width / 20f, 1, height / 15f * 0.75f), GameObject.Find("Floor").transform.localScale);
		int theme = System.Array.IndexOf(new[] { main.floormat1, main.floormat2, main.floormat3 }, Find<MeshRenderer>("Floor").material);
		Material wall = new[] { main.wallmat1, main.wallmat2, main.wallmat3 }[theme];
		GameObject[] walls = GameObject.FindGameObjectsWithTag("walls");
		Assert.All(walls, w => Assert.Same(wall, w.GetComponent<MeshRenderer>().material));

		// Every cell is reached from the first, through exactly cells - 1 openings: a perfect maze.
		System.Func<int, float> x = i => i / 2f - width / 4f + 0.2f, z = j => height / 4f - j / 2f - 0.2f;
		// Cell (i, j) is centred at x(i), z(j), 0.5 apart, with j running towards smaller z; for
		// width 12, x(0) is -2.8 and x(11) is 2.7. A probe 0.25 from a centre sits on a cell
		// boundary.
		HashSet<(int, int)> reached = new HashSet<(int, int)> { (0, 0) };
		Queue<(int, int)> next = new Queue<(int, int)>(reached);
		// Each cell probes its +x and -z boundary, so every inner boundary is counted once, and an
		// open outer edge on those sides also spoils the count below.
		int openings = 0;
		for (int i = 0; i < width; i++)
			for (int j = 0; j < height; j++)
				openings += (Open(walls, x(i) + 0.25f, z(j)) ? 1 : 0) + (Open(walls, x(i), z(j) - 0.25f) ? 1 : 0);
		// Breadth-first walk from (0, 0): every open boundary must lead to a cell inside the grid,
		// and Add returning false keeps a cell from being queued twice.
		while (next.Count > 0)
		{
			(int i, int j) = next.Dequeue();
			var steps = new[] { (i + 1, j, x(i) + 0.25f, z(j)), (i - 1, j, x(i) - 0.25f, z(j)), (i, j + 1, x(i), z(j) - 0.25f), (i, j - 1, x(i), z(j) + 0.25f) };
			foreach (var (a, b, px, pz) in steps)
				if (Open(walls, px, pz))
				{
					Assert.InRange(a, 0, width - 1);
					Assert.InRange(b, 0, height - 1);
					if (reached.Add((a, b)))
						next.Enqueue((a, b));
				}
		}
		// Both hold only for walls that join every cell without a loop: easy needs all 108 cells
		// reached and exactly 107 openings.
		Assert.Equal(width * height, reached.Count);
		Assert.Equal(width * height - 1, openings);

		// width / 4 - 0.3 equals x(width - 1), the last column's centre, which is 2.7 for width
		// 12; the ball starts at -2.85, 0.05 short of x(0).
		Assert.Equal(-width / 4f + 0.15f, Ball().position.x, 3);
		Assert.Equal(width / 4f - 0.3f, GameObject.Find("exit(Clone)").transform.position.x, 3);
		Assert.Equal("Continue", Text("continueButton"));
		Assert.Equal("Time:", Text("timeText"));
	}

	/// <summary>
	/// There is no Program.Start and no menu here, so no difficulty was chosen; the level is
	/// expected to fall back to width 28 and to the system language set above.
	/// </summary>
	[Fact]
	public void LevelWithoutGlobalVariablesIsHardAndSpeaksRussian()
	{
		Scenes.Register();
		Application.systemLanguage = SystemLanguage.Russian;
		Application.LoadLevel("Level");
		Frames(2);
		Assert.Equal(28, Camera.main.GetComponent<MainScript>().mazeWidth);
		Assert.Equal(new[] { "Далее", "Далее", "Выход", "Выход", "Вы вышли!", "Время:" },
			new[] { "continueButton", "continueButton2", "exitButton", "exitButton2", "youdiditText", "timeText" }.Select(Text));
		Assert.StartsWith("Время: ", Find<GUIText>("timetext1").text);
	}

	[Fact]
	public void TimerCountsWithTwoDigitHundredthsAndStandsStillWhilePaused()
	{
		// One frame adds 0.02 s, so 12 must read 12.02 on both timer texts.
		MainScript main = Level("hardtext");
		main.time1 = 12;
		Frames(1);
		Assert.Equal("Time: 12.02", Find<GUIText>("timetext1").text);
		Assert.Equal("Time: 12.02", Find<GUIText>("timetext2").text);
		Program.Run("key escape");
		string paused = Find<GUIText>("timetext1").text;
		Program.Run("wait 1");
		Assert.Equal(paused, Find<GUIText>("timetext1").text);
		Assert.Equal(paused, Find<GUIText>("timetext2").text);
	}

	[Fact]
	public void ArrowsAndTiltRollTheBallUntilAWallStopsIt()
	{
		Level("easytext");
		Program.Run("wait 1.5");
		Transform ball = Ball();
		float start = ball.position.x;
		Program.Run("arrows 1 0 0.5");
		Program.Run("wait 0.5");
		Assert.True(ball.position.x > start + 0.1f);
		// Tilting back must leave the ball resting at -12 / 4 + 0.125, which is -2.875.
		Program.Run("tilt -1 0 1.5");
		Program.Run("wait 0.5");
		Assert.Equal(-12 / 4f + 0.125f, ball.position.x, 4);
	}

	[Fact]
	public void HitsAndRollingSetTheBallsSounds()
	{
		Level("easytext");
		Program.Run("wait 1.5");
		Rigidbody body = Ball().GetComponent<Rigidbody>();
		Program.Run("tilt -1 0 1");
		Program.Run("wait 0.5");
		// The ball lies against a wall on its -x side, so a speed of 4 towards it hits in the next
		// frame. The expected volume is that speed after one 0.02 s step of drag, over 8, which is
		// 0.5 with no drag.
		body.velocity = new Vector3(-4, 0, 0);
		Frames(1);
		Assert.Equal(4 * (1 - body.drag * 0.02f) / 8, Ball().GetComponent<AudioSource>().volume, 4);
		Assert.True(Ball().GetComponent<AudioSource>().isPlaying);

		Program.Run("arrows 1 0 0.2");
		// The rolling volume uses the velocity from before the frame, with y dropped, over 8.
		Vector3 velocity = body.velocity;
		Frames(1);
		AudioSource rolling = Find<AudioSource>("spheresound");
		Assert.Equal(new Vector3(velocity.x, 0, velocity.z).magnitude / 8, rolling.volume, 5);
		Assert.True(rolling.volume > 0);
		Program.Run("key escape");
		Assert.Equal(0, rolling.volume);
	}

	[Fact]
	public void ReachingTheExitStopsTheRoundKeepsTheRecordAndStampsIt()
	{
		MainScript main = Level("hardtext");
		ReachExit();
		float time = main.time1;
		Assert.Equal(0, X("WinBox"));
		Assert.Matches(@"^\d+\.\d\d sec$", Text("timeWinText"));
		Assert.True(Find<AudioSource>("youdiditText").isPlaying);
		// Hard is stored under the suffix 3; this round's time is expected as both the record and
		// the total, with one maze passed.
		Assert.Equal(time, PlayerPrefs.GetFloat("Record 3"));
		Assert.Equal(time, PlayerPrefs.GetFloat("Time 3"));
		Assert.Equal(1, PlayerPrefs.GetInt("Done 3"));
		// The stamp is still hidden 0.9 s after the win and is shown with its sound by 1.1 s; an
		// unchanged time1 means the timer stopped.
		Program.Run("wait 0.9");
		Assert.False(Find<SpriteRenderer>("recordSprite").enabled);
		Program.Run("wait 0.2");
		Assert.True(Find<SpriteRenderer>("recordSprite").enabled);
		Assert.True(Find<AudioSource>("recordSprite").isPlaying);
		Assert.Equal(time, main.time1);
	}

	[Fact]
	public void SlowerFinishKeepsTheOldRecordWithoutAStamp()
	{
		// The stored record of 0.5 s is kept, so no stamp shows even after 1.5 s, while the total
		// grows by this round's time and the count goes from 4 to 5.
		PlayerPrefs.SetFloat("Record 2", 0.5f);
		PlayerPrefs.SetFloat("Time 2", 10);
		PlayerPrefs.SetInt("Done 2", 4);
		MainScript main = Level("mediumtext");
		ReachExit();
		Program.Run("wait 1.5");
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Record 2"));
		Assert.Equal(10 + main.time1, PlayerPrefs.GetFloat("Time 2"), 3);
		Assert.Equal(5, PlayerPrefs.GetInt("Done 2"));
		Assert.False(Find<SpriteRenderer>("recordSprite").enabled);
		Assert.False(Find<AudioSource>("recordSprite").isPlaying);
	}

	[Fact]
	public void CornerTapOrEscapePausesAndContinueOrEscapeResumes()
	{
		MainScript main = Level("mediumtext");
		// A click at screen point 1000, 750 pauses: MenuBox moves to x = 0 and timeScale drops to
		// 0.
		Program.Run("click 1000 750");
		Assert.True(main.paused);
		Assert.Equal(0, X("MenuBox"));
		Assert.Equal(0, Time.timeScale);
		Program.Run("click continueButton");
		Assert.False(main.paused);
		Assert.Equal(30, X("MenuBox"));
		Program.Run("key escape");
		Assert.True(main.paused);
		Assert.Equal(0, X("MenuBox"));
		Program.Run("key escape");
		Assert.False(main.paused);
		Assert.Equal(30, X("MenuBox"));
		Program.Run("key escape");
		Program.Run("click exitButton");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void AfterTheWinContinueStartsANewMazeAndExitOrEscapeLeave()
	{
		MainScript main = Level("easytext");
		ReachExit();
		// After a win, the same tap must not bring up the pause menu, so MenuBox stays at 30.
		Program.Run("click 1000 750");
		Assert.Equal(30, X("MenuBox"));
		Program.Run("click continueButton2");
		Frames(1);
		MainScript next = Camera.main.GetComponent<MainScript>();
		Assert.NotSame(main, next);
		Assert.False(next.stopGame);
		Assert.Equal(12, next.mazeWidth);
		ReachExit();
		Program.Run("key escape");
		Assert.Equal("menu", Application.loadedLevelName);
		Program.Run("click easytext");
		ReachExit();
		Program.Run("click exitButton2");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("LinuxPlayer", "English", "https://twitter.com/intent/tweet?text=I+found+my+way+through+the+medium+maze+in+{0}+s.!+Can+you+do+that%3f&url=https%3a%2f%2fapps.facebook.com%2frndmaze%2f&related=mazestudio&hashtags=rndmaze&lang=en")]
	[InlineData("Android", "Russian", "https://twitter.com/intent/tweet?text=%d0%af+%d0%b2%d1%8b%d1%88%d0%b5%d0%bb+%d0%b8%d0%b7+%d1%81%d1%80%d0%b5%d0%b4%d0%bd%d0%b5%d0%b3%d0%be+%d0%bb%d0%b0%d0%b1%d0%b8%d1%80%d0%b8%d0%bd%d1%82%d0%b0+%d0%b7%d0%b0+{0}+%d1%81%d0%b5%d0%ba.!+%d0%90+%d0%b2%d1%8b+%d1%81%d0%bc%d0%be%d0%b6%d0%b5%d1%82%d0%b5%3f&url=https%3a%2f%2fplay.google.com%2fstore%2fapps%2fdetails%3fid%3dcom.example.balllite&related=mazestudio&hashtags=rndmaze%2candroid&lang=en")]
	[InlineData("IPhonePlayer", "English", "twitter://post?message=I%20found%20my%20way%20through%20the%20medium%20maze%20in%20{0}%20s.%21%20Can%20you%20do%20that%3F%20http%3a%2f%2fitunes.apple.com%2fus%2fapp%2frndmaze-classic-maze-free%2fid000000000%20%23rndmaze%20%23ios")]
	public void WinShareCarriesTheLevelAndTheTime(string platform, string language, string link)
	{
		MainScript main = Level("mediumtext", "--platform", platform, "--language", language);
		Program.Run("wait 3");
		ReachExit();
		Program.Run("click tweetWinButton");
		// {0} is time1 formatted as #.00: 12.5 gives 12.50, and 0.5 would give .50 without its
		// leading zero.
		Assert.Equal(string.Format(link, main.time1.ToString("#.00")), Assert.Single(Engine.OpenedURLs));
	}

	[Fact]
	public void InterstitialHoldsInputUntilLoadedAndShowsOnLeaving()
	{
		Program.Start("--platform", "Android");
		Application.LoadLevel("Level");
		Frames(1);
		MainScript main = Camera.main.GetComponent<MainScript>();
		// An escape pressed in the first frames, before the interstitial has loaded, must not
		// pause; after that, escape pauses as usual.
		Input.SetKeyDown(KeyCode.Escape);
		Frames(2);
		Assert.False(main.paused);
		Program.Run("key escape");
		Assert.True(main.paused);
		Program.Run("key escape");
		ReachExit();
		// A tap is also reported as a mouse click; the ad is still shown once.
		Program.Run("click exitButton2");
		Assert.Equal("Ad interstitial YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID",
			Assert.Single(printed.ToString().Split('\n').Select(l => l.Trim()), l => l.StartsWith("Ad interstitial")));
	}

	[Fact]
	public void FailedInterstitialLetsTheGameGoOnAndShowsNothing()
	{
		Program.Start("--platform", "IPhonePlayer");
		Application.LoadLevel("Level");
		Frames(1);
		MainScript main = Camera.main.GetComponent<MainScript>();
		// A fresh interstitial replaces the level's own; the game must still pause and leave, and
		// no interstitial line may be printed.
		main.interstitial = new InterstitialAd("");
		Frames(2);
		Program.Run("key escape");
		Assert.True(main.paused);
		Program.Run("click exitButton");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.DoesNotContain("Ad interstitial", printed.ToString());
	}
}
