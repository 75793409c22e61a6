/*
 * Drives the level scenes through Play's text commands (Do, Level, Output) and checks the results
 * in the player's body, the GUI controls of the last frame, PlayerPrefs, GameInformation counters,
 * printed output and GA design events. Facts that depend on bought items or banked coins save them
 * first and then load or reload the level, so the level is built with them. Several facts chain
 * commands across reloads and read each object by name again after every step.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The level jobs, played through the host on the level scenes.</summary>
public class LevelTests : Play
{
	/// <summary>
	/// Both properties look the Player up on every use, so after a load command they reach the new
	/// level's Player rather than the destroyed one.
	/// </summary>
	Player player { get { return Obj("Player").GetComponent<Player>(); } }
	Rigidbody2D body { get { return Obj("Player").rigidbody2D; } }

	[Fact]
	public void TouchControlsMoveJumpAttackAndPause()
	{
		Level("Level1Grass");
		Do("hold " + Control("pinkRightSide"), "run 40");
		float x = Obj("Player").transform.position.x;
		// After the right-hand control is held through run 40, the speed must be past 2.9 and x
		// above zero; x is kept so the leftward run can be checked against it.
		Assert.True(body.velocity.x > 2.9f && x > 0);
		Do("release", "hold " + Control("pinkLeftSide"), "run 100");
		Assert.True(body.velocity.x < -2.9f && Obj("Player").transform.position.x < x);
		Do("release", "run 150");
		// With nothing held, the player keeps facing left (scale x of -1), and its x speed must
		// have settled between -0.01 and zero without swinging to the right.
		Assert.Equal(-1, Obj("Player").transform.localScale.x);
		Assert.InRange(body.velocity.x, -0.01f, 0);
		// The Ground trigger puts the player on the ground before the jump control is pressed; the
		// vertical speed is then pinned to the 7.07–7.08 window.
		Do("trigger Player Ground", "hold " + Control("pinkUp"), "release");
		Assert.InRange(body.velocity.y, 7.07f, 7.08f);
		Do("hold attackSymbol", "release");
		// The fireball must fly left because the player still faces left from the earlier run.
		Assert.True(Obj("Fireball(Clone)").rigidbody2D.velocity.x < 0);
		Do("click " + Control("pinkPauseButton"));
		Assert.True(Obj("Player").GetComponent<PlayerController>().pause);
		Assert.True(Shows("Continue"));
	}

	[Fact]
	public void UpgradesRaiseTheSpeedCapAndTheJump()
	{
		Do("click English");
		// Items (1, 1) and (1, 2) are each saved twice before the level loads; the speed window of
		// 4.03–4.23 (against over 2.9 without them) and the jump of 8.48–8.49 (against 7.07–7.08)
		// show that the level read them.
		save.saveBoughtItem(1, 1);
		save.saveBoughtItem(1, 1);
		save.saveBoughtItem(1, 2);
		save.saveBoughtItem(1, 2);
		Do("load Level1Grass");
		Do("hold " + Control("pinkRightSide"), "run 100");
		Assert.InRange(body.velocity.x, 4.03f, 4.23f);
		Do("release", "trigger Player Ground", "hold " + Control("pinkUp"), "release");
		Assert.InRange(body.velocity.y, 8.48f, 8.49f);
	}

	[Fact]
	public void TheDoubleJumpNeedsItemTwoAndTheJetpackBurnsFuel()
	{
		Level("Level1Grass", "trigger Player Ground");
		Do("hold " + Control("pinkUp"), "release", "run 10", "hold " + Control("pinkUp"), "release");
		// Without the double-jump items, a second press ten runs after the first leaves the
		// vertical speed under 4.5, so no second full jump is given.
		Assert.True(body.velocity.y < 4.5f);

		// Items (0, 0) and (0, 2) are saved, then the level is reloaded so the new Player reads
		// them; now the second press gives the full 7.07–7.08 jump speed.
		save.saveBoughtItem(0, 0);
		save.saveBoughtItem(0, 2);
		Do("load Level1Grass", "trigger Player Ground");
		Do("hold " + Control("pinkUp"), "release", "run 10", "hold " + Control("pinkUp"), "release");
		Assert.InRange(body.velocity.y, 7.07f, 7.08f);

		// Holding the fuel control through run 8 must leave fuel close to 18.
		Do("run 20", "hold fuelSymbol", "run 8", "release");
		Assert.InRange(player.fuel, 17.9f, 18.1f);
		// The bar width follows fuel on a 256-wide scale for 20 fuel: 18 fuel gives 256 * 18 / 20
		// = 230.4, compared at zero decimals.
		Assert.Equal(256 * player.fuel / 20, GUI.Controls.Find(c => c.text == "uiBarColor").rect.width, 0);
		Do("hold fuelSymbol", "run 200", "release");
		Assert.True(player.fuel <= 0);
		// Once fuel is spent the bar width is exactly 0, even though fuel itself is only asserted
		// to be at or below zero.
		Assert.Equal(0, GUI.Controls.Find(c => c.text == "uiBarColor").rect.width);
	}

	[Fact]
	public void ThePlayerRidesAPlatformUntilItLeavesIt()
	{
		Level("Level1Grass", "collide Player Platform1");
		// The offset is measured right after the collision, so riding shows as the same offset, to
		// three decimals, after run 20 moves the platform.
		float offset = Obj("Player").transform.position.y - Obj("Platform1").transform.position.y;
		Do("run 20");
		Assert.Equal(offset, Obj("Player").transform.position.y - Obj("Platform1").transform.position.y, 3);
		Assert.NotEqual(1f, Obj("Player").transform.position.y);
		Do("exit Player Platform1", "run 20");
		// After the exit command and run 20, the player must no longer be parented to the
		// platform.
		Assert.Null(Obj("Player").transform.parent);
	}
}

public class LevelPickupAndHazardTests : Play
{
	[Fact]
	public void CoinsAndStarsCountIntoTheBarAndAChestScattersItsCoins()
	{
		Do("click English");
		save.addCoinsTotal(10);
		Do("load Level1Grass", "trigger Player Coin1");
		Assert.Equal(1, GameInformation.coins);
		Assert.Null(Obj("Coin1"));
		Do("trigger Player Star");
		// Coin1 adds 1 and the Star adds 5, giving 6; the 16 shown is these 6 plus the 10 coins
		// banked before loading.
		Assert.Equal(6, GameInformation.coins);
		Assert.True(Shows("16"));
		// The collected star turns (its rotation y leaves zero) and is gone after run 80.
		Assert.NotEqual(0f, Obj("Star").transform.rotation.y);
		Do("run 80");
		Assert.Null(Obj("Star"));

		// The count is read before the chest opens, so the +5 below counts only the coins the
		// chest throws.
		int count = GameInformation.coinsThisLevelCount;
		Do("send Chest Toggle true");
		Assert.Null(Obj("Chest"));
		// Exactly five coin clones must be moving upward, the ones the opened chest scattered.
		Assert.Equal(5, System.Linq.Enumerable.Count(Engine.Objects, o => o.name == "Coin(Clone)" && o.rigidbody2D.velocity.y > 0));
		Assert.Equal(count + 5, GameInformation.coinsThisLevelCount);
	}

	[Fact]
	public void StompingAMobKillsItAndBouncesAndAFireballKillsOneToo()
	{
		Level("Level1Grass", "trigger Player Mob");
		Assert.Null(Obj("Mob"));
		// A stomp (a trigger, not a collision) kills the Mob and sends the player up at 4.62–4.63.
		Assert.InRange(Obj("Player").rigidbody2D.velocity.y, 4.62f, 4.63f);

		Do("load Level1Grass", "hold attackSymbol", "release");
		GameObject fireball = Obj("Fireball(Clone)");
		Do("collide Fireball(Clone) Mob");
		Assert.Null(Obj("Mob"));
		// fireball still holds the destroyed object, so this check relies on Object's bool
		// conversion treating a destroyed object as false.
		Assert.False(fireball);
		Assert.NotNull(Obj("Player"));
	}

	[Fact]
	public void AMobsBodyKillsThePlayerWhoseCoinsAreBankedDoubledWithItemThreeAndTheLevelReloads()
	{
		Do("click English");
		save.saveBoughtItem(0, 3);
		// With item (0, 3) bought, the one coin from Coin1 is banked doubled when the Mob's body
		// hits the player: 1 x2 = 2 is shown and coinsTotal becomes 2.
		Do("load Level1Grass", "trigger Player Coin1", "collide Player Mob");
		Assert.Null(Obj("Player"));
		Assert.NotNull(Obj("Ghost(Clone)"));
		Assert.True(Shows("  Coins Collected"));
		Assert.True(Shows("1   x2   = 2"));
		Assert.Equal(2, GameInformation.coinsTotal);
		// The killer's object name is recorded as the cause of the last death.
		Assert.Equal("Mob", GameInformation.diedLastLevel);
		Do("run 100");
		// After run 100 the level has reloaded, with a new Player and Coin1 back in place.
		Assert.NotNull(Obj("Player"));
		Assert.NotNull(Obj("Coin1"));
	}

	[Fact]
	public void SpikesKillThePlayerAndTheGhostDrifts()
	{
		Level("Level1Grass", "trigger Player Spikes");
		Vector3 start = Obj("Ghost(Clone)").transform.position;
		Do("run 10");
		Assert.True(Shows("0"));
		Vector3 now = Obj("Ghost(Clone)").transform.position;
		// During run 10 the ghost must move both right and up from where it appeared.
		Assert.True(now.x > start.x && now.y > start.y);
	}
}

public class LevelEndAndMenuTests : Play
{
	int NewLabels() { return GUI.Controls.FindAll(c => c.text == "New").Count; }

	[Fact]
	public void FinishingALevelPaysItsBonusesOnceAndKeepsTheBestScore()
	{
		Do("click English");
		save.saveBoughtItem(0, 3);
		Do("load Level1Grass", "trigger Player Coin1", "trigger Player Star", "run 2000", "trigger Player Goal");
		// 6 coins doubled, then the bonuses for completing (25) and for the star (30); too slow for time.
		Assert.Equal(12 + 25 + 30, GameInformation.coinsTotal);
		// The first finish shows two New labels; the faster finish below shows one.
		Assert.Equal(2, NewLabels());
		Assert.True(Shows("Hint: Buy the run speed upgrade in the shop to finish the level in time!"));
		// Level1Grass keeps its results under index 3, and finishing it sets the current level to
		// Moon4Level, the scene Next Level opens in the next fact.
		Assert.Equal(1, PlayerPrefs.GetInt("_levelComplete3"));
		Assert.Equal(1, PlayerPrefs.GetInt("_levelCollectedAllCoins3"));
		Assert.Equal(0, PlayerPrefs.GetInt("_levelOnTime3"));
		Assert.Equal("Moon4Level", PlayerPrefs.GetString("_currentLevel"));
		// The slow run's score is kept so the fast run can be shown to beat it.
		int slow = PlayerPrefs.GetInt("_levelScore3");

		Do("click Restart", "trigger Player Goal");
		// The fast finish adds only 40, bringing the total to 107, and turns _levelOnTime3 to 1.
		Assert.Equal(67 + 40, GameInformation.coinsTotal);
		Assert.Equal(1, NewLabels());
		Assert.Equal(1, PlayerPrefs.GetInt("_levelOnTime3"));
		int fast = PlayerPrefs.GetInt("_levelScore3");
		Assert.True(fast > slow);

		// A third, slow finish keeps the saved best score at fast while scoreLastLevel holds the
		// lower score, and pays nothing, leaving 107.
		Do("click Restart", "run 2000", "trigger Player Goal");
		Assert.Equal(fast, PlayerPrefs.GetInt("_levelScore3"));
		Assert.True(GameInformation.scoreLastLevel < fast);
		Assert.Equal(107, GameInformation.coinsTotal);

		// With a second star in the level, taking one of them pays no star bonus.
		Do("load Level4Grass");
		UnityEngine.Object.Instantiate(Obj("Star"), new Vector3(9, 2, 0), Quaternion.identity);
		Do("trigger Player Star", "trigger Player Goal");
		Assert.Equal(0, PlayerPrefs.GetInt("_levelCollectedAllCoins5"));
	}

	[Fact]
	public void TheEndMenuButtonsGoToTheNextLevelRestartSelectLevelShopAndMainMenu()
	{
		Level("Level1Grass", "trigger Player Goal", "click Next Level");
		Assert.Equal("Moon4Level", Application.loadedLevelName);
		Do("trigger Player Goal", "click Restart");
		// Restart must leave the end state off, so the end menu is closed in the reloaded level.
		Assert.False(Obj("UI").GetComponent<LoadScene>().end);
		Do("trigger Player Goal", "click Select Level");
		Assert.True(Shows("Select Level") && Shows("4"));
		Do("click Back");
		Assert.True(Shows("Congratulations!"));
		Do("click Shop");
		// Shop leaves the level for StartScreen and opens its item list.
		Assert.Equal("StartScreen", Application.loadedLevelName);
		Assert.True(Shows("Shop - Items"));
		Do("load Level1Grass", "trigger Player Goal", "click Main Menu");
		Assert.True(Shows("Start Game"));
	}

	[Fact]
	public void ThePauseMenuContinuesAndAsksBeforeRestartMainMenuAndShop()
	{
		Level("Level1Grass", "trigger Player Coin1");
		Do("click " + Control("pinkPauseButton"), "click Continue");
		Assert.False(Obj("Player").GetComponent<PlayerController>().pause);
		Do("click " + Control("pinkPauseButton"), "click Restart");
		Assert.True(Shows("Are you sure?"));
		Do("click No", "click Select Level");
		Assert.True(Shows("Select Level"));
		Do("click Back", "click Restart", "click Yes");
		// Yes restarts the level: the coin taken before the restart is already banked in
		// coinsTotal (1), and Coin1 is back in the scene.
		Assert.Equal(1, GameInformation.coinsTotal);
		Assert.NotNull(Obj("Coin1"));
		Do("click " + Control("pinkPauseButton"), "click Main Menu", "click Yes");
		Assert.True(Shows("Start Game"));
		Do("load Level1Grass");
		Do("click " + Control("pinkPauseButton"), "click Shop", "click Yes");
		Assert.True(Shows("Shop - Items"));
	}

	[Fact]
	public void TheTutorialWalksThroughItsHintsAndIsSkippedOnceDone()
	{
		Do("click English", "click Start Game");
		Assert.True(Shows("Do you want to play Tutorial?"));
		Do("click Yes");
		Assert.True(Shows("Press the buttons to move the character"));
		Do("hold " + Control("pinkRightSide"), "release");
		Assert.True(Shows("Press the button to jump"));
		Do("hold " + Control("pinkUp"), "release");
		Assert.True(Shows("Collect coins to buy new items"));
		Do("trigger Player Coin1", "trigger Player Coin2", "trigger Player Coin3");
		Assert.True(Shows("Watch out for enemies. They can hurt you"));
		// The enemy hint goes away by itself within run 420.
		Do("run 420");
		Assert.False(Shows("Watch out for enemies. They can hurt you"));
		Do("trigger Player Goal");
		Assert.Contains(GUI.Controls, c => c.text != null && c.text.StartsWith("You can win a star"));

		Do("load LevelTutorial");
		// Once the tutorial has been finished, loading it again no longer asks whether to play it.
		Assert.False(Shows("Do you want to play Tutorial?"));
	}

	[Fact]
	public void NoSkipsTheTutorial()
	{
		Do("click English", "click Start Game", "click No");
		Assert.False(Shows("Press the buttons to move the character"));
		// Choosing No also leaves the player unpaused.
		Assert.False(Obj("Player").GetComponent<PlayerController>().pause);
	}

	[Fact]
	public void IceMoonAndCaveLevelsShowAHintBoxForAWhile()
	{
		Level("Level3Ice");
		Assert.True(Shows("In the icy world be careful not to slip on the ice. Buying boots will be easier to walk on slippery surfaces."));
		Do("load Moon4Level");
		Assert.True(Shows("On the Moon gravity is lower than in other worlds."));
		Do("run 420");
		Assert.False(Shows("On the Moon gravity is lower than in other worlds."));
		Do("load Level1Grass");
		// The hint box is a Label drawn with the textDescription skin; Level1Grass draws none.
		Assert.DoesNotContain(GUI.Controls, c => c.kind == "Label" && c.skin == "textDescription");
	}

	[Fact]
	public void TheFreeCoinsButtonInALevelOpensTheStartScreensFreeCoins()
	{
		Level("Level1Grass", "click 750+ Free Coins");
		Assert.Equal("StartScreen", Application.loadedLevelName);
		Assert.True(Shows("Answer Survey"));
	}
}

public class LevelWorldTests : Play
{
	[Fact]
	public void PlatformsMobsAndBackgroundsMove()
	{
		Do("click English", "load Level1Grass");
		float platform1 = Obj("Platform1").transform.position.y;
		Do("hold " + Control("pinkRightSide"), "run 198", "release");
		// Each platform must have moved: Platform1 vertically, Platform3 away from x 24, and
		// Platform2 and Platform4 inside the asserted x windows.
		Assert.NotEqual(platform1, Obj("Platform1").transform.position.y);
		Assert.InRange(Obj("Platform2").transform.position.x, 17.9f, 22.1f);
		Assert.NotEqual(24f, Obj("Platform3").transform.position.x);
		Assert.InRange(Obj("Platform4").transform.position.x, 25.9f, 30.1f);
		// The Mob must be facing left by now.
		Assert.Equal(-1, Obj("Mob").transform.localScale.x);
		// Once the camera rests, the backgrounds have moved against it by their whole scale.
		Do("run 300");
		float moved = Obj("Main Camera").transform.position.x;
		Assert.Equal(-moved, Obj("Background1").transform.position.x, 1);
		Assert.Equal(-2 * moved, Obj("Background2").transform.position.x, 1);
	}

	[Fact]
	public void EachWorldPlaysItsMusicAndCoinsTheirSound()
	{
		Do("click English");
		// Sounds are checked through printed output, since the stub's PlayClipAtPoint prints each
		// clip as "[sound] name".
		string output = Output("load Cave1Level", "trigger Player Coin1");
		Assert.Contains("[sound] audioCave", output);
		Assert.Contains("[sound] coinSound", output);
		Assert.Contains("[sound] audioMenu", Output("load StartScreen"));
	}

	[Fact]
	public void EveryThirdDeathOrLevelEndShowsAnInterstitial()
	{
		Do("click English", "load Level1Grass");
		// Two deaths, each followed by run 100, print no interstitial; the level end after them is
		// the third such event and prints one.
		string output = Output("trigger Player Spikes", "run 100", "trigger Player Spikes", "run 100");
		Assert.DoesNotContain("interstitial shown", output);
		Assert.Contains("[startapp] interstitial shown", Output("trigger Player Goal"));
	}

	[Fact]
	public void ACoinCounterThatDisagreesWithItsCheckBansTheAccount()
	{
		Do("click English", "load Level1Grass", "trigger Player Coin1");
		// Raising coins directly, out of step with its check, makes the Goal ban the account, and
		// coinsLastLevel stays at the 1 coin really collected.
		GameInformation.coins += 10;
		Do("trigger Player Goal");
		Assert.Equal("banned", PlayerPrefs.GetString("_accStatus"));
		Assert.Equal(1, GameInformation.coinsLastLevel);
	}

	[Fact]
	public void ShopFreeCoinsLevelStartDeathAndCompletionAreReported()
	{
		Do("click English", "click Shop", "click Back", "click 750+ Free Coins", "load Level1Grass", "trigger Player Spikes", "run 100", "trigger Player Coin1", "trigger Player Goal");
		// Events are matched as whole strings; the Spikes death comes before Coin1 is taken, so it
		// reports 0 coins, while the completion reports 1.
		Assert.Contains("Shop:StartScreen:coins=0", GA.API.Design.Events);
		Assert.Contains("ButtonFreeCoins:StartScreen:AdsWithReward=0", GA.API.Design.Events);
		Assert.Contains("StartLevel:Level1Grass=1", GA.API.Design.Events);
		Assert.Contains("Died:Level1Grass:Spikes=0", GA.API.Design.Events);
		Assert.Contains("Completed:Level1Grass:Coins=1", GA.API.Design.Events);
	}
}
