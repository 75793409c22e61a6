/*
 * Holds game-wide state as static properties, so any script can read and write it without a
 * reference, and keeps its own GameObject alive across scene loads. LoadScene moves the per-level
 * coin and star counters into the last-level fields when a level ends or the player dies. It
 * checks coins against DebugC / DebugR and reads the per-level arrays by level index. The arrays
 * start null and must be filled before a level scene's Start runs.
 */
using UnityEngine;

public class GameInformation : MonoBehaviour 
{

	static public bool keyboard{ get; set;}
	static public bool touchScreen{ get; set;}

	//Level infor
	static public int coins {get; set;}

	/// <summary>
	/// LoadScene requires coins to equal DebugC / DebugR in integer division, and it resets DebugC
	/// to 0 together with coins after each level end or death. DebugR is not reset there.
	/// </summary>
	static public int DebugC {get; set;}
	static public int DebugR {get; set;}

	static public int coinsLastLevel {get; set;}
	static public int coinsThisLevelCount {get; set;}

	static public int coinsLastLevelCount {get; set;}

	static public int starsThisLevelCount {get; set;}
	static public int starsColletedThisLevel {get; set;}

	static public int starsColletedLastLevel {get; set;}
	static public int starsLastLevelCount {get; set;}

	static public float timeLastLevel {get; set;}

	static public string diedLastLevel {get; set;}

	static public int coinsTotal {get; set;}

	//Character info
	static public int sex {get; set;}
	static public int language {get; set;}

	static public bool pause {get; set;}

	//Game Information
	static public string currentLevel {get; set;}
	static public int currentLevelID {get; set;}

	/// <summary>
	/// LoadScene reads indexes 0 to 19 of this array, and of the per-level arrays below by the same
	/// index, so each needs at least 20 entries.
	/// </summary>
	static public string[] levelName {get; set;}

	static public int[] levelComplete {get; set;}
	static public int[] levelCollectedAllCoins {get; set;}

	static public int[] levelOnTime {get; set;}
	static public int[] levelMaxTime {get; set;}

	static public int[] bonusMaxTime {get; set;}
	static public int[] bonusCompleteLevel {get; set;}
	static public int[] bonusAllCoins {get; set;}

	static public int coinsLastLevelReal {get; set;}

	static public int bonusStars {get; set;}

	static public int earnedStarCompleteLastLevel {get; set;}
	static public int earnedStarCoinsLastLevel {get; set;}
	static public int earnedStarTimeLastLevel {get; set;}

	static public int menuBackShop {get; set;}

	/// <summary>
	/// When index 3 holds 1, LoadScene doubles the coins credited at level end and on death.
	/// </summary>
	static public int[] itemBought {get; set;}
	static public int[] itemPrice {get; set;}

	static public int[] upgradeBought {get; set;}
	static public int[] upgradeMaximum {get; set;}
	static public int[] upgradeIncrease {get; set;}
	static public int[] upgradePrice {get; set;}

	static public int[] consumableBought {get; set;}
	static public int[] consumablePrice {get; set;}

	//Ads
	static public int countAds {get; set;}

	static public string pollfishStatus {get; set;}
	static public string pollfishOpenStatus {get; set;}

	static public string adColonyStatus {get; set;}
	static public string adColonyOpenStatus {get; set;}

	//Google
	static public int countStars {get; set;}

	static public int[] scoreTotalLevel {get; set;}
	static public int scoreTotal {get; set;}
	static public int scoreLastLevel{get; set;}

	static public string[] playerScoreScore {get; set;}
	static public string[] playerScoreCoins {get; set;}
	static public string[] playerScoreFacebook {get; set;}
	static public string[] playerCoinsFacebook {get; set;}

	static public string adUnityStatus {get; set;}
	static public int adsWithReward {get; set;}

	static public string playerCountry {get; set;}

	static public string playerNameFacebook {get; set;}
	static public string playerNickname {get; set;}
	static public string playerID {get; set;}

	static public string accountStatus {get; set;}

	void Awake () 
	{
		// Keeps this object when a new scene loads; the static properties belong to the type and
		// keep their values either way.
		DontDestroyOnLoad(transform.gameObject);
	}

}
