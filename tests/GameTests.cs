/*
 * These tests build each object by hand, send the engine's messages through SendMessage, and check
 * the state the scripts share: PlayerPrefs, the ad flags, MenuManager.isGameFinish, Social.Scores
 * and the console output caught by Output. That state lasts from one test to the next, so each
 * test first sets every static value it reads.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The scripts share static state, so every test is in this one class, which runs them one at a time.
public class GameTests
{
	/// <summary>
	/// The new object is held by no list, so only the test that made it sends it messages.
	/// </summary>
	static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>
	/// Made inactive, so a later activeSelf of true shows that the script under test turned it on.
	/// </summary>
	static GameObject Off(string name)
	{
		GameObject made = new GameObject(name);
		made.SetActive(false);
		return made;
	}

	/// <summary>
	/// Sends console output to a string while the action runs, then puts the old writer back, so
	/// assertions can match printed text.
	/// </summary>
	static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		action();
		Console.SetOut(console);
		return output.ToString();
	}

	/// <summary>
	/// Sets a balance of 250 coins, an active StartMenu and an inactive CharacterChoose, then sends
	/// Awake.
	/// </summary>
	static AdManager CoinsScreen(bool adsReady, ShowResult viewer)
	{
		PlayerPrefs.SetInt(GlobalValue.Coins, 250);
		(Advertisement.AdsReady, Advertisement.ViewerAction) = (adsReady, viewer);
		AdManager ads = Make<AdManager>("AdManager");
		(ads.StartMenu, ads.CharacterChoose) = (new GameObject("StartMenu"), Off("CharacterChoose"));
		ads.gameObject.SendMessage("Awake");
		return ads;
	}

	[Fact]
	public void FinishedAdPaysCoinsAndOpensCharacterChoice()
	{
		AdManager ads = CoinsScreen(true, ShowResult.Finished);
		// The balance is expected to go from 250 to 350, so a finished ad is worth 100 coins.
		Assert.EndsWith("Coin Purchase Complete.\n", Output(() => ads.ShowAd()));
		Assert.Equal(350, PlayerPrefs.GetInt(GlobalValue.Coins));
		Assert.True(ads.CharacterChoose.activeSelf);
	}

	[Theory]
	[InlineData(true, ShowResult.Skipped)]
	[InlineData(true, ShowResult.Failed)]
	[InlineData(false, ShowResult.Finished)]
	public void SkippedFailedOrNoAdPaysNothing(bool adsReady, ShowResult viewer)
	{
		AdManager ads = CoinsScreen(adsReady, viewer);
		ads.ShowAd();
		Assert.Equal(250, PlayerPrefs.GetInt(GlobalValue.Coins));
		Assert.False(ads.CharacterChoose.activeSelf);
	}

	[Fact]
	public void CharacterButtonClosesStartMenu()
	{
		AdManager ads = CoinsScreen(true, ShowResult.Finished);
		ads.OpenCharacterChoose();
		Assert.Equal((false, true), (ads.StartMenu.activeSelf, ads.CharacterChoose.activeSelf));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void OnlyPlayerAtFlagFinishesGameAndReportsLevels(bool isPlayer)
	{
		MenuManager.isGameFinish = false;
		Social.Scores.Clear();
		Make<GameManager>("GameManager").gameObject.SendMessage("Awake");
		GameFinishFlag flag = Make<GameFinishFlag>("FinishFlag");
		flag.levelsCompleted = 7;
		Collider2D other = Make<Collider2D>("Other");
		if (isPlayer)
			other.gameObject.AddComponent<Player>();
		// The last printed line must be the level count, 7, and it must appear only when the
		// touching object also carries Player.
		Assert.Equal(isPlayer, Output(() => flag.gameObject.SendMessage("OnTriggerEnter2D", other)).EndsWith("\n7\n"));
		Assert.Equal(isPlayer, MenuManager.isGameFinish);
		Assert.Equal(isPlayer, Social.Scores.TryGetValue("YOUR_LEADERBOARD_ID", out long score) && score == 7);
	}

	[Theory]
	[InlineData(true, ShowResult.Finished)]
	[InlineData(true, ShowResult.Skipped)]
	[InlineData(true, ShowResult.Failed)]
	[InlineData(false, ShowResult.Finished)]
	public void FinishedGameShowsVideoThenFinishScreen(bool adsReady, ShowResult viewer)
	{
		AdManagerTwo ads = Make<AdManagerTwo>("AdManagerTwo");
		ads.gameFinish = Off("GameFinish");
		ads.gameObject.SendMessage("Awake");
		(Advertisement.AdsReady, Advertisement.ViewerAction, MenuManager.isGameFinish) = (adsReady, viewer, false);
		// A first Update with no finished game must show nothing.
		ads.gameObject.SendMessage("Update");
		Assert.False(ads.gameFinish.activeSelf);
		MenuManager.isGameFinish = true;
		// The video ad is expected only when one is ready, but the finish screen must appear and
		// the flag must be cleared in every case.
		Assert.Equal(adsReady, Output(() => ads.gameObject.SendMessage("Update")).Contains("Showing ad video"));
		Assert.False(MenuManager.isGameFinish);
		Assert.True(ads.gameFinish.activeSelf);
	}

	[Theory]
	[InlineData(false, true, true)]
	[InlineData(false, false, false)]
	[InlineData(true, true, false)]
	public void InterstitialShowsOnlyAfterFinishWhenLoaded(bool noneToBeHad, bool finished, bool shown)
	{
		InterstitialAd.NoneToBeHad = noneToBeHad;
		AdMobScript adMob = Make<AdMobScript>("AdMobScript");
		// Start must run before ShowInit, and it is expected to keep the object across scenes.
		Assert.Contains("AdMobScript is kept across scenes", Output(() => adMob.gameObject.SendMessage("Start")));
		MenuManager.isGameFinish = finished;
		// An interstitial shows only when one loaded and a game is finished; the flag must be
		// cleared in all three cases.
		Assert.Equal(shown, Output(adMob.ShowInit).StartsWith("Showing interstitial"));
		Assert.False(MenuManager.isGameFinish);
	}

	[Theory]
	[InlineData(0, false, true)]
	[InlineData(1, true, false)]
	[InlineData(2, false, false)]
	public void ControlsSettingsShowAndToggle(int setting, bool on, bool turnedOn)
	{
		// Only setting 1 reads as Left and Active; a toggle is expected to turn 0 into 1, and both
		// 1 and 2 into 0.
		PlayerPrefs.SetInt("guiChange", setting);
		PlayerPrefs.SetInt("meeleActive", setting);
		GUIChanger changer = Make<GUIChanger>("GUIChanger");
		Text controls = Make<Text>("ControlsText"), melee = Make<Text>("MeleeText");
		(changer.textObject, changer.textObjectMeelee) = (controls.gameObject, melee.gameObject);
		string Shown(bool left) => "Controllers: \nCurrent settings: " + (left ? "Left" : "Right") + " hand|Melee Button: \nCurrent settings: " + (left ? "Active" : "Not Active");
		changer.gameObject.SendMessage("Start");
		Assert.Equal(Shown(on), controls.text + "|" + melee.text);
		changer.GuiChange();
		changer.MeleeChange();
		Assert.Equal(Shown(turnedOn), controls.text + "|" + melee.text);
		int stored = turnedOn ? 1 : 0;
		Assert.Equal((stored, stored), (PlayerPrefs.GetInt("guiChange"), PlayerPrefs.GetInt("meeleActive")));
	}

	[Fact]
	public void RandomTurnsOnExactlyOneMinigame()
	{
		ChooseRandom chooser = Make<ChooseRandom>("ChooseRandom");
		GameObject[] games = { chooser.antSmasher = Off("AntSmasher"), chooser.zigZag = Off("ZigZag"), chooser.birdSmasher = Off("BirdSmasher") };
		int[] chosen = new int[3];
		// Start runs 3000 times on the same objects; each game must win about a third of the runs,
		// between 850 and 1150.
		for (int i = 0; i < 3000; i++)
		{
			chooser.gameObject.SendMessage("Start");
			int on = Array.FindIndex(games, game => game.activeSelf);
			// The first and last active index match only when exactly one game is on, so Start
			// must also turn off the other two.
			Assert.Equal(on, Array.FindLastIndex(games, game => game.activeSelf));
			chosen[on]++;
		}
		Assert.All(chosen, count => Assert.InRange(count, 850, 1150));
	}

	[Fact]
	public void LinkOpensAddress()
	{
		Assert.Equal("Opening https://example.org\n", Output(() => Make<ChooseRandom>("ChooseRandom").OpenURL("https://example.org")));
	}

	[Fact]
	public void GameContainerTurnsOn()
	{
		AlwaysVisible visible = Make<AlwaysVisible>("AlwaysVisible");
		visible.gameContainer = Off("GameContainer");
		visible.gameObject.SendMessage("Start");
		Assert.True(visible.gameContainer.activeSelf);
	}
}
