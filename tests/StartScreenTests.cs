/*
 * Drives the start screen through the host's click, type, load, send and press commands, then
 * checks what was drawn, loaded or saved. Restart clears memory but keeps the save, so a test that
 * restarts proves what the save alone brings back.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The start screen's jobs, typed into the host as a user would.</summary>
public class StartScreenTests : Play
{
	[Fact]
	public void FirstStartAsksTheLanguageAndALaterStartOpensTheMenuInIt()
	{
		Assert.True(Shows("Select Language"));
		Do("click Portugues");
		Assert.True(Shows("Iniciar Jogo"));
		// Only the save survives Restart, so a Portuguese menu shows that the language choice was
		// stored.
		Restart();
		Assert.True(Shows("Iniciar Jogo"));
		Assert.False(Shows("Select Language"));
	}

	[Fact]
	public void StartGameLoadsTheSavedCurrentLevel()
	{
		Do("click English");
		// Level 3 in the save is expected to start Level1Grass.
		save.saveCurrentLevel(3);
		Restart();
		Do("click Start Game");
		Assert.Equal("Level1Grass", Application.loadedLevelName);
	}

	[Fact]
	public void SelectLevelOpensOnlyUnlockedLevelsAndSavesTheChoice()
	{
		Do("click English");
		save.saveCompleteLevel(0);
		Do("click Select Level");
		Assert.Equal("star", GUI.Controls.Find(c => c.kind == "Texture").text);
		// Only level 0 is complete, so level 2 is drawn dark and a click on it loads nothing.
		Assert.Equal("darkLevelSelect", GUI.Controls.Find(c => c.text == "2").skin);
		Do("click \"2\"");
		Assert.Equal("StartScreen", Application.loadedLevelName);
		Do("click arrowRight");
		Assert.True(Shows("19"));
		Do("click arrowLeft", "click \"1\"");
		Assert.Equal("Cave1Level", Application.loadedLevelName);
		Assert.Equal("Cave1Level", PlayerPrefs.GetString("_currentLevel"));
	}

	[Fact]
	public void ShopBuysItemsAndUpgradesAtARisingPriceUpToTheMaximum()
	{
		StartWithCoins(1700);
		PhysicsMaterial2D ice = Obj("MainMenu").GetComponent<MainMenu>().iceMaterial;
		Do("click Shop", "click item2", "click Buy");
		// 1700 minus the item's 700 leaves 1000, and item2 is saved under index 1.
		Assert.Equal(1000, GameInformation.coinsTotal);
		Assert.Equal(1, PlayerPrefs.GetInt("_itemBought1"));
		Assert.Equal(0.4f, ice.friction);

		Do("click Back", "click Upgrades", "click upgrade2", "click Buy", "click Buy", "click Buy");
		// Each upgrade costs more than the last, 100, 300, then 600, which uses up the 1000 left.
		Assert.Equal(1000 - 100 - 300 - 600, GameInformation.coinsTotal);
		Assert.True(Shows("Upgrades: 3/3"));
		Assert.False(Shows("Buy"));
		Assert.Equal(3, PlayerPrefs.GetInt("_upgradeBought1"));

		Do("click Back", "click Back", "load Level3Ice");
		// The bought item's friction still holds after a level loads, not just in the menu.
		Assert.Equal(0.4f, ice.friction);
	}

	[Fact]
	public void TooFewCoinsBuyNothingAndForAnItemOpenTheFreeCoinsPrompt()
	{
		StartWithCoins(50);
		// 50 is below the first upgrade price of 100, so nothing changes.
		Do("click Shop", "click Upgrades", "click upgrade2", "click Buy");
		Assert.Equal(0, GameInformation.upgradeBought[1]);
		Assert.Equal(50, GameInformation.coinsTotal);
		Do("click Back", "click Items", "click item1", "click Buy");
		// An item, unlike an upgrade, opens the free coins prompt when coins fall short.
		Assert.True(Shows("Do you want to complete little tasks to get free coins?"));
		Assert.Equal(0, GameInformation.itemBought[0]);
		Do("click Yes");
		Assert.True(Shows("Answer Survey"));
	}

	[Fact]
	public void OptionsChangeTheLanguageAndTheColour()
	{
		Do("click English", "click Options", "click Language", "click Espanol");
		Assert.True(Shows("Iniciar el Juego"));
		Assert.Equal("pinkMenu", GUI.Controls.Find(c => c.text == "Opciones").skin);
		Do("click Opciones", "click Color", "click <<");
		Assert.Equal("blueMenu", GUI.Controls.Find(c => c.text == "Opciones").skin);
		// One step left switches the skin to blue and saves 0.
		Assert.Equal(0, PlayerPrefs.GetInt("_sex"));
	}

	[Fact]
	public void CreditsShowAndGoBack()
	{
		Do("click English", "click Credits");
		Assert.Contains(GUI.Controls, c => c.text.StartsWith("- Graphics"));
		Do("click Back");
		Assert.True(Shows("Start Game"));
	}

	[Fact]
	public void FreeCoinsPayForAVideoAndASurveyAndAMissingSurveyShowsTheError()
	{
		Do("click English", "click 750+ Free Coins", "click Watch (1)");
		Assert.True(Shows("You received 300 coins!"));
		Do("click Back", "click Answer (1)");
		Assert.True(Shows("You received 750 coins!"));
		// 300 for the video and 750 for the survey make 1050, and both count as rewarded ads.
		Assert.Equal(1050, GameInformation.coinsTotal);
		Assert.Equal(2, PlayerPrefs.GetInt("_adsWithReward"));
		// With the survey used, its button loses the count, and clicking it shows the error.
		Do("click Back", "click Answer");
		Assert.True(Shows("There is no survey available now"));
	}

	[Fact]
	public void LeaderboardsAskANicknameOfFiveLettersOrDigitsFirst()
	{
		Do("click English", "click Ranking - Leaderboards", "type ab-c");
		// The hyphen is dropped as the text is typed.
		Assert.Equal("abc", GUI.Controls.Find(c => c.kind == "TextField").text);
		Do("click Continue");
		// Three characters are too few and give this error.
		Assert.True(Shows("Error- 3"));
		Do("click Continue", "type de1234567890123", "click Continue");
		// The 18 characters typed in all are cut to the first 15.
		Assert.Equal("abcde1234567890", PlayerPrefs.GetString("_playerNickname"));
		Do("click Ranking - Leaderboards");
		// With a nickname saved, the board opens directly.
		Assert.True(Shows("Worldwide"));
	}

	[Fact]
	public void TheFacebookTabLogsInAndShowsTheFriendsScores()
	{
		Do("click English");
		// A preset nickname lets the Facebook tab open without the nickname prompt.
		GameInformation.playerNickname = "Nick1";
		Environment.SetEnvironmentVariable("FB_USER", "Ana");
		Do("click Ranking - Leaderboards", "click Facebook", "click Login to Facebook");
		Environment.SetEnvironmentVariable("FB_USER", null);
		Assert.True(Shows("Ana"));
		Assert.Equal("Ana", GameInformation.playerNameFacebook);
	}

	[Fact]
	public void AdsAreSetUpAndPollfishPausesAndResumesTheGame()
	{
		Do("click English");
		Assert.Equal("VideoReceived", GameInformation.adUnityStatus);
		Assert.Equal("SurveyReceived", GameInformation.pollfishStatus);
		Do("click 750+ Free Coins", "click Answer (1)", "send InitializePollfish OnApplicationPause true");
		Assert.Equal(string.Empty, GameInformation.pollfishStatus);
		// The pause clears the survey status and stops time; resuming restores both.
		Assert.Equal(0f, Time.timeScale);
		Do("send InitializePollfish OnApplicationPause false");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("SurveyReceived", GameInformation.pollfishStatus);
	}

	[Fact]
	public void TheBackKeyEndsTheProgram()
	{
		Do("press Escape");
		Assert.True(host.Quit);
	}

	[Fact]
	public void TheLoaderMenuLoadsTheTutorialAndLevelOne()
	{
		Do("click English", "load LoaderMenu", "click Tutorial");
		Assert.Equal("LevelTutorial", Application.loadedLevelName);
		// The loader menu is loaded again to reach its second button.
		Do("load LoaderMenu", "click Level 1 - Grass");
		Assert.Equal("Level1Grass", Application.loadedLevelName);
	}
}
