/*
 * Starts the menu scene with chosen platform and language options and checks its banner, labels,
 * press colours, level choice, statistics panel, store links and share links. Press feeds one
 * mouse or touch state at a label's screen point and runs a frame. X reads a panel's x, which
 * tells a shown panel from a hidden one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// These are the resting colours the labels are expected to return to: Sand for easytext after
	/// a press, Ice for rateButton.
	/// </summary>
	static readonly Color Sand = new Color(0.96484375f, 0.86328125f, 0.62109375f, 1);
	static readonly Color Ice = new Color(0.78515625f, 0.99609375f, 0.98828125f, 1);

	[Fact]
	public void MenuOpensWithTheBannerTheLabelsAndFullSpeed()
	{
		// Time is stopped beforehand, so the test sees that starting the menu restores full speed.
		Time.timeScale = 0;
		Program.Start("--platform", "Android");
		Assert.Contains("Ad banner YOUR_ANDROID_AD_UNIT_ID Bottom", printed.ToString());
		Assert.Equal("Statistics", Text("statisticsButton"));
		Assert.StartsWith("Click here to remove ads", Text("buyfulltext"));
		Assert.StartsWith("If you enjoy playing RndMaze", Text("rateButton"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Theory]
	[InlineData("IPhonePlayer", "Russian", "Ad banner YOUR_IOS_AD_UNIT_ID Bottom", "Легко", "Если вам понравилась")]
	[InlineData("WP8Player", "English", null, "Easy", "If you enjoy")]
	public void LabelsFollowTheLanguageAndTheBannerThePlatform(string platform, string language, string banner, string easy, string rate)
	{
		Program.Start("--platform", platform, "--language", language);
		// WP8Player prints no banner line, so FirstOrDefault gives null, which matches the null in
		// its row.
		Assert.Equal(banner, printed.ToString().Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("Ad banner")));
		Assert.Equal(easy, Text("easytext"));
		Assert.StartsWith(rate, Text("rateButton"));
	}

	[Fact]
	public void PressWhitensTheLabelAndTheReleaseClicksWhatIsUnderIt()
	{
		Program.Start();
		// The press starts on easytext but the release lands on statisticsButton, so the
		// statistics panel opens, no level is chosen and easytext goes back to Sand.
		Press("easytext", false, true);
		Assert.Equal(Color.white, Find<TextMesh>("easytext").color);
		Press("statisticsButton", false, false);
		Assert.Equal(0.5f, X("statisticsCube"));
		Assert.Equal(0, Find<globalVariables>("globalVariables").complexity);
		Assert.Equal(Sand, Find<TextMesh>("easytext").color);
	}

	[Fact]
	public void OnTouchPlatformsTheLabelRestsOnceNoFingerIsDown()
	{
		Program.Start("--platform", "Android");
		// A touch that has ended still clicks and opens one link, but the label stays white while
		// that touch is listed; only a frame with no touches restores Ice.
		Press("rateButton", true, true);
		Assert.Equal(Color.white, Find<TextMesh>("rateButton").color);
		Press("rateButton", true, false);
		Assert.Single(Engine.OpenedURLs);
		Assert.Equal(Color.white, Find<TextMesh>("rateButton").color);
		Input.touches = new Touch[0];
		Frames(1);
		Assert.Equal(Ice, Find<TextMesh>("rateButton").color);
	}

	[Fact]
	public void ChosenLevelLoadsAndOutlivesTheMenusReturn()
	{
		Program.Start();
		Program.Run("click mediumtext");
		Assert.Contains("LoadLevel Level", printed.ToString());
		Frames(1);
		Assert.Equal(20, Camera.main.GetComponent<MainScript>().mazeWidth);
		Application.LoadLevel("menu");
		Frames(2);
		// Back in the menu, exactly one globalVariables remains, still holding 2, and a new choice
		// changes that same object.
		globalVariables kept = (globalVariables)Assert.Single(Object.FindObjectsOfType(typeof(globalVariables)));
		Assert.Equal(2, kept.complexity);
		Program.Run("click easytext");
		Assert.Equal(1, kept.complexity);
	}

	[Fact]
	public void StatisticsShowThePrefsAndCloseBackToTheMenu()
	{
		// Worked totals: 90061.7 s is 86400 + 3600 + 60 + 1, shown as 1 d. 1 h. 1 m. 1 s. with the
		// fraction dropped. Adding medium's 59.5 s gives 90121.2, which is 1 d. 1 h. 2 m. 1 s. The
		// mazes sum to 3 + 1 = 4, and a missing record shows None.
		PlayerPrefs.SetFloat("Record 1", 12.345f);
		PlayerPrefs.SetFloat("Time 1", 90061.7f);
		PlayerPrefs.SetInt("Done 1", 3);
		PlayerPrefs.SetFloat("Time 2", 59.5f);
		PlayerPrefs.SetInt("Done 2", 1);
		Program.Start();
		Program.Run("click statisticsButton");
		Assert.Equal("Easy level", Text("easyLevelText"));
		Assert.Equal("Best time: 12.35 sec", Text("easyLevelBestText"));
		Assert.Equal("Total time spent: 1 d. 1 h. 1 m. 1 s.", Text("easyLevelTimeText"));
		Assert.Equal("Number of mazes passed: 3", Text("easyLevelMazesText"));
		Assert.Equal("Best time: None", Text("mediumLevelBestText"));
		Assert.Equal("Total time spent: 59 s.", Text("mediumLevelTimeText"));
		Assert.Equal("Total time spent: 0 s.", Text("hardLevelTimeText"));
		Assert.Equal("Total time spent: 1 d. 1 h. 2 m. 1 s.", Text("totalLevelTimeText"));
		Assert.Equal("Number of mazes passed: 4", Text("totalLevelMazesText"));
		Assert.Equal(new[] { 0.5f, 22.3f, 30, 30 }, new[] { X("statisticsCube"), X("menuCube"), X("rateMenu"), X("tweetButton") });
		Program.Run("click closeButton");
		Assert.Equal(new[] { 20.5f, 2.3f, -1.66f, -1.66f }, new[] { X("statisticsCube"), X("menuCube"), X("rateMenu"), X("tweetButton") });
		// With the panel closed, Run returns false and Quit is the last line printed; in the next
		// test, escape on the open panel returns true and only closes it.
		Assert.False(Program.Run("key escape"));
		Assert.EndsWith("Quit", printed.ToString().Trim());
	}

	[Fact]
	public void EscapeClosesRussianStatisticsWithTheRateAndShareButtons()
	{
		PlayerPrefs.SetFloat("Record 2", 7.5f);
		Program.Start("--language", "Russian");
		Program.Run("click statisticsButton");
		Assert.Equal("Лучшее время: 7.50 сек.", Text("mediumLevelBestText"));
		Assert.Equal("Лучшее время: Нет", Text("hardLevelBestText"));
		Assert.Equal("Всего затрачено времени: 0 с.", Text("totalLevelTimeText"));
		Assert.True(Program.Run("key escape"));
		Assert.Equal(new[] { 20.5f, 2.3f, -1.66f, -1.66f }, new[] { X("statisticsCube"), X("menuCube"), X("rateMenu"), X("tweetButton") });
	}

	[Theory]
	[InlineData("Android", "market://details?id=com.example.balllite", "market://details?id=com.example.ball")]
	[InlineData("IPhonePlayer", "http://itunes.apple.com/us/app/rndmaze-classic-maze-free/idYOUR_FREE_APP_ID", "http://itunes.apple.com/us/app/rndmaze-maze-classic-3d/idYOUR_FULL_APP_ID")]
	[InlineData("LinuxPlayer", null, null)]
	public void StoreLinksOpenPerPlatform(string platform, string rate, string full)
	{
		// Rate opens the free app's store link and buyfulltext the full app's; on LinuxPlayer
		// neither opens anything.
		Program.Start("--platform", platform);
		Program.Run("click rateButton");
		Program.Run("click buyfulltext");
		Assert.Equal(new[] { rate, full }.Where(url => url != null), Engine.OpenedURLs);
	}

	[Fact]
	public void MenuShareOpensOnlyThreeRealSecondsAfterTheLastCall()
	{
		Program.Start();
		// The first click, right after start, opens nothing; after 3 s one link opens, and a click
		// 2.9 s later is held back again.
		Program.Run("click tweetButton");
		Assert.Empty(Engine.OpenedURLs);
		Program.Run("wait 3");
		Program.Run("click tweetButton");
		Assert.Equal("https://twitter.com/intent/tweet?text=I+found+my+way+through+the+maze!+Can+you+do+that%3f&url=https%3a%2f%2fapps.facebook.com%2frndmaze%2f&related=mazestudio&hashtags=rndmaze&lang=en",
			Assert.Single(Engine.OpenedURLs));
		Program.Run("wait 2.9");
		Program.Run("click tweetButton");
		Assert.Single(Engine.OpenedURLs);
	}

	[Fact]
	public void IPhoneShareKeepsItsEncodedText()
	{
		// The message keeps uppercase percent escapes while the store link inside it keeps
		// lowercase ones, and both are expected exactly as they stand.
		Program.Start("--platform", "IPhonePlayer", "--language", "Russian");
		Program.Run("wait 3");
		Program.Run("click tweetButton");
		Assert.Equal("twitter://post?message=%D0%AF%20%D0%B2%D1%8B%D1%88%D0%B5%D0%BB%20%D0%B8%D0%B7%20%D0%BB%D0%B0%D0%B1%D0%B8%D1%80%D0%B8%D0%BD%D1%82%D0%B0%21%20%D0%90%20%D0%B2%D1%8B%20%D1%81%D0%BC%D0%BE%D0%B6%D0%B5%D1%82%D0%B5%3F%20http%3a%2f%2fitunes.apple.com%2fus%2fapp%2frndmaze-classic-maze-free%2fid000000000%20%23rndmaze%20%23ios",
			Assert.Single(Engine.OpenedURLs));
	}
}
