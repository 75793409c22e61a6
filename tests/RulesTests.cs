/*
 * Checks the save, account, mob and Facebook rules by calling LoadSaveData, MobControl and
 * InitializeFacebook directly on the clean state Play builds, and reads the results from
 * GameInformation and PlayerPrefs.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The save and account rules that the jobs rest on, and the added classes.</summary>
public class RulesTests : Play
{
	[Fact]
	public void DefaultValuesLoadAsANewGameAndCoinsAreStoredScaled()
	{
		Assert.Equal("True", PlayerPrefs.GetString("_firstLogin"));
		Assert.Equal("LevelTutorial", GameInformation.currentLevel);
		Assert.Equal(0, GameInformation.coinsTotal);
		Assert.InRange(GameInformation.DebugR, 1, 8);
		Assert.Equal(20, GameInformation.levelComplete.Length);

		save.addCoinsTotal(25);
		Assert.Equal(25 * GameInformation.DebugR, PlayerPrefs.GetInt("_coinsTotal"));
		// Clearing the in-memory total before loadAllValues shows that the 25 comes back from the
		// save, divided by DebugR again.
		GameInformation.coinsTotal = 0;
		save.loadAllValues();
		Assert.Equal(25, GameInformation.coinsTotal);
		// 26 is more than the 25 held, so nothing is taken; removing exactly 25 succeeds and
		// leaves zero.
		Assert.False(save.removeCoinsTotal(26));
		Assert.True(save.removeCoinsTotal(25));
		Assert.Equal(0, GameInformation.coinsTotal);
	}

	[Fact]
	public void CalculateIndexBansScoresThatTheirIndicesDoNotExplainAndTheBanStays()
	{
		// Level 2 with indices 0.5 and 0.3 explains 2400; a saved score may be up to a tenth more.
		save.saveIndex(2, 0.5f, 0.3f);
		save.saveScoreLevel(2, 1000, 1600);
		save.calculateScoreTotal();
		// 2400 plus a tenth is 2640, and 1000 + 1600 = 2600 fits under it, so the index is that
		// total.
		Assert.Equal(2600, save.calculateIndex());
		save.setAccount("ok");
		Assert.Equal("ok", PlayerPrefs.GetString("_accStatus"));

		save.saveScoreLevel(2, 1000, 1700);
		save.calculateScoreTotal();
		// 1000 + 1700 = 2700 passes 2640, so the index drops to 0.
		Assert.Equal(0, save.calculateIndex());
		save.setAccount("ok");
		save.verifyAccount();
		Assert.Equal("banned", GameInformation.accountStatus);
	}

	[Fact]
	public void AnEndedMobIsNoLongerDeadlyAndIsRemoved()
	{
		Do("click English", "load Level1Grass");
		MobControl mob = Obj("Mob").GetComponent<MobControl>();
		Assert.True(mob.mobAlive);
		// Ending the mob before the collision is what keeps the player alive.
		mob.LoadDestroyObject();
		Do("collide Player Mob");
		Assert.False(mob.mobAlive);
		Assert.Null(Obj("Mob"));
		Assert.False(Obj("Player").GetComponent<Player>().dead);
	}

	[Fact]
	public void FacebookLoginSavesThePlayerAndFillsTheFriendsScores()
	{
		InitializeFacebook facebook = Obj("InitializeFacebook").GetComponent<InitializeFacebook>();
		Environment.SetEnvironmentVariable("FB_USER", "Bea");
		GameInformation.scoreTotal = 900;
		facebook.FBlogin();
		Environment.SetEnvironmentVariable("FB_USER", "Ana");
		GameInformation.scoreTotal = 300;
		facebook.FBlogin();
		Environment.SetEnvironmentVariable("FB_USER", null);

		// Each login puts name, tab and score in the next of 24 slots, and the saved name is the
		// last login's.
		Assert.Equal(24, GameInformation.playerScoreFacebook.Length);
		Assert.Equal("Bea\t900", GameInformation.playerScoreFacebook[0]);
		Assert.Equal("Ana\t300", GameInformation.playerScoreFacebook[1]);
		Assert.Null(GameInformation.playerScoreFacebook[2]);
		Assert.Equal("Ana", PlayerPrefs.GetString("_playerNameFacebook"));
		Assert.NotEqual(string.Empty, PlayerPrefs.GetString("_playerID"));
	}
}
