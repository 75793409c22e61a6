using UnityEngine;
using System.Collections;

/// <summary>
/// Worldwide leaderboard: posts the player's record to the score server, unless the account is
/// banned or has no nickname, then loads the top rows by score and by coins that MainMenu shows.
/// </summary>
public class LoadLeaderboard : MonoBehaviour 
{

	public string serverUrl;
	public LoadSaveData loadSaveData = new LoadSaveData();
	private bool loading;
	private bool posted;

	void Start () 
	{
		StartCoroutine(LoadScores());
	}

	void Update () 
	{
		// A nickname entered on this screen posts the record without waiting for the next start.
		if (!loading && !posted && GameInformation.playerNickname != string.Empty && GameInformation.accountStatus != "banned")
		{
			StartCoroutine(LoadScores());
		}
	}

	public IEnumerator LoadScores () 
	{
		loading = true;
		// calculateIndex bans an account whose saved scores don't match their indices, so it runs
		// before the status is read.
		int score = loadSaveData.calculateIndex();
		loadSaveData.verifyAccount();
		if (GameInformation.accountStatus != "banned" && GameInformation.playerNickname != string.Empty)
		{
			WWWForm form = new WWWForm();
			form.AddField("country", GameInformation.playerCountry);
			form.AddField("name", GameInformation.playerNickname);
			form.AddField("score", score);
			form.AddField("coins", GameInformation.coinsTotal);
			WWW post = new WWW(serverUrl + "scores", form);
			yield return post;
			posted = true;
		}

		WWW byScore = new WWW(serverUrl + "scores?order=score");
		yield return byScore;
		WWW byCoins = new WWW(serverUrl + "scores?order=coins");
		yield return byCoins;

		// Rows are country, name, score and coins, tab-separated, best first.
		if (byScore.error == null && byCoins.error == null)
		{
			GameInformation.playerScoreScore = byScore.text.Split(new char[] {'\n'}, System.StringSplitOptions.RemoveEmptyEntries);
			GameInformation.playerScoreCoins = byCoins.text.Split(new char[] {'\n'}, System.StringSplitOptions.RemoveEmptyEntries);
		}
		else
		{
			Debug.Log("LoadLeaderboard - " + (byScore.error ?? byCoins.error));
		}
		loading = false;
	}

}
