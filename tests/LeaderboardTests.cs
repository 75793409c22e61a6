using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LeaderboardTests : Play
{
	/// <summary>A new save with this score on one level, these coins and nickname, started twice so
	/// that the second start posts its record.</summary>
	void Player(string nickname, int level, int coins, bool banned = false)
	{
		Environment.SetEnvironmentVariable("PREFS_FILE", Path.Combine(folder, nickname));
		Restart();
		Do("click English");
		save.saveIndex(level, 1f, 1f);
		save.saveScoreLevel(level, 1000 * (level + 1), 1000 * (level + 1));
		save.addCoinsTotal(coins);
		if (banned) save.setAccount("banned");
		GameInformation.playerNickname = nickname;
		save.savePlayerNickname();
		Restart();
	}

	int Row(string name) { return GUI.Controls.FindIndex(c => c.text == name); }

	[Fact]
	public void TwoPlayersRecordsShowRankedByScoreAndByCoinsButABannedOneIsNotPosted()
	{
		Player("High1", 5, 10);
		Player("Cheat3", 9, 99, true);
		Player("Rich2", 1, 50);
		Do("click Ranking - Leaderboards");
		Assert.True(Shows("12000") && Shows("4000"));
		Assert.True(Row("High1") >= 0 && Row("High1") < Row("Rich2"));
		Do("click Coins");
		Assert.True(Row("Rich2") >= 0 && Row("Rich2") < Row("High1"));
		Assert.Equal(-1, Row("Cheat3"));
	}
}
