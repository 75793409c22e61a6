using UnityEngine;
using Facebook;
using System.Collections.Generic;

/// <summary>
/// Facebook login for the leaderboards. After login the player's name and id are saved, the score
/// total is posted, and the friends' scores fill GameInformation.playerScoreFacebook.
/// </summary>
public class InitializeFacebook : MonoBehaviour {

	public LoadSaveData loadSaveData = new LoadSaveData();

	public void FBlogin() {
		FB.Login("publish_actions", LoginCallback);
	}

	void LoginCallback(FBResult result) {
		if (!FB.IsLoggedIn) {
			Debug.Log("InitializeFacebook - login failed: " + result.Error);
			return;
		}
		GameInformation.playerNameFacebook = FB.UserName;
		GameInformation.playerID = FB.UserId;
		loadSaveData.savePlayerData();

		Dictionary<string, string> score = new Dictionary<string, string>();
		score["score"] = GameInformation.scoreTotal.ToString();
		FB.API("/me/scores", HttpMethod.POST, ScoreCallback, score);
	}

	void ScoreCallback(FBResult result) {
		FB.API("/app/scores", HttpMethod.GET, FriendsScoresCallback);
	}

	/// <summary>
	/// MainMenu reads all 24 slots, so the array always has 24, with null past the last friend.
	/// </summary>
	void FriendsScoresCallback(FBResult result) {
		if (result.Error != null) {
			Debug.Log("InitializeFacebook - scores failed: " + result.Error);
			return;
		}
		string[] scores = new string[24];
		string[] lines = result.Text.Split('\n');
		for (int i = 0; i < lines.Length && i < 24; i++) {
			if (lines[i] != string.Empty) {
				scores[i] = lines[i];
			}
		}
		GameInformation.playerScoreFacebook = scores;
	}

}
