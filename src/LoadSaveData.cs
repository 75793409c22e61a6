/*
 * Keeps the game's progress in PlayerPrefs and mirrors it into the static fields of
 * GameInformation, which other code reads. setDefaultValues writes a full set of starting keys.
 * loadAllValues must run after it, because every coin read divides by the stored _debugR factor,
 * and it then fills GameInformation with saved progress plus fixed tables of prices, bonuses and
 * level names. Later calls update single entries in both places at once: a completed level, a
 * purchase or a coin change. calculateIndex rebuilds scores from the saved per-level CI and TI
 * floats and writes "banned" into _accStatus when a saved score is too high; setAccount will not
 * overwrite that value.
 */
using UnityEngine;

/// <summary>
/// All persistent state lives in PlayerPrefs and GameInformation, so several instances of this
/// component would read and write the same data.
/// </summary>
public class LoadSaveData : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Writes a complete set of keys for a new player, overwriting any saved progress. The
	/// per-level and per-item families are written for indices 0 through 20. Run it before
	/// loadAllValues, which expects _debugR to already hold a nonzero factor.
	/// </summary>
	public void setDefaultValues(){
		PlayerPrefs.SetString("_firstLogin","True");
		PlayerPrefs.SetString("_version","1.0");
		PlayerPrefs.SetInt("_coinsTotal",0);
		PlayerPrefs.SetInt("_language",0);
		PlayerPrefs.SetInt("_sex",1);
		PlayerPrefs.SetString("_currentLevel","LevelTutorial");

		// Progress flags use 0 for not earned and 1 for earned; countStars counts only the exact
		// value 1.
		PlayerPrefs.SetInt("_levelComplete0",0);
		PlayerPrefs.SetInt("_levelComplete1",0);
		PlayerPrefs.SetInt("_levelComplete2",0);
		PlayerPrefs.SetInt("_levelComplete3",0);
		PlayerPrefs.SetInt("_levelComplete4",0);
		PlayerPrefs.SetInt("_levelComplete5",0);
		PlayerPrefs.SetInt("_levelComplete6",0);
		PlayerPrefs.SetInt("_levelComplete7",0);
		PlayerPrefs.SetInt("_levelComplete8",0);
		PlayerPrefs.SetInt("_levelComplete9",0);
		PlayerPrefs.SetInt("_levelComplete10",0);
		PlayerPrefs.SetInt("_levelComplete11",0);
		PlayerPrefs.SetInt("_levelComplete12",0);
		PlayerPrefs.SetInt("_levelComplete13",0);
		PlayerPrefs.SetInt("_levelComplete14",0);
		PlayerPrefs.SetInt("_levelComplete15",0);
		PlayerPrefs.SetInt("_levelComplete16",0);
		PlayerPrefs.SetInt("_levelComplete17",0);
		PlayerPrefs.SetInt("_levelComplete18",0);
		PlayerPrefs.SetInt("_levelComplete19",0);
		PlayerPrefs.SetInt("_levelComplete20",0);

		PlayerPrefs.SetInt("_levelCollectedAllCoins0",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins1",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins2",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins3",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins4",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins5",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins6",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins7",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins8",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins9",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins10",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins11",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins12",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins13",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins14",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins15",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins16",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins17",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins18",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins19",0);
		PlayerPrefs.SetInt("_levelCollectedAllCoins20",0);

		PlayerPrefs.SetInt("_levelOnTime0",0);
		PlayerPrefs.SetInt("_levelOnTime1",0);
		PlayerPrefs.SetInt("_levelOnTime2",0);
		PlayerPrefs.SetInt("_levelOnTime3",0);
		PlayerPrefs.SetInt("_levelOnTime4",0);
		PlayerPrefs.SetInt("_levelOnTime5",0);
		PlayerPrefs.SetInt("_levelOnTime6",0);
		PlayerPrefs.SetInt("_levelOnTime7",0);
		PlayerPrefs.SetInt("_levelOnTime8",0);
		PlayerPrefs.SetInt("_levelOnTime9",0);
		PlayerPrefs.SetInt("_levelOnTime10",0);
		PlayerPrefs.SetInt("_levelOnTime11",0);
		PlayerPrefs.SetInt("_levelOnTime12",0);
		PlayerPrefs.SetInt("_levelOnTime13",0);
		PlayerPrefs.SetInt("_levelOnTime14",0);
		PlayerPrefs.SetInt("_levelOnTime15",0);
		PlayerPrefs.SetInt("_levelOnTime16",0);
		PlayerPrefs.SetInt("_levelOnTime17",0);
		PlayerPrefs.SetInt("_levelOnTime18",0);
		PlayerPrefs.SetInt("_levelOnTime19",0);
		PlayerPrefs.SetInt("_levelOnTime20",0);

		PlayerPrefs.SetInt("_itemBought0",0);
		PlayerPrefs.SetInt("_itemBought1",0);
		PlayerPrefs.SetInt("_itemBought2",0);
		PlayerPrefs.SetInt("_itemBought3",0);
		PlayerPrefs.SetInt("_itemBought4",0);
		PlayerPrefs.SetInt("_itemBought5",0);
		PlayerPrefs.SetInt("_itemBought6",0);
		PlayerPrefs.SetInt("_itemBought7",0);
		PlayerPrefs.SetInt("_itemBought8",0);
		PlayerPrefs.SetInt("_itemBought9",0);
		PlayerPrefs.SetInt("_itemBought10",0);
		PlayerPrefs.SetInt("_itemBought11",0);
		PlayerPrefs.SetInt("_itemBought12",0);
		PlayerPrefs.SetInt("_itemBought13",0);
		PlayerPrefs.SetInt("_itemBought14",0);
		PlayerPrefs.SetInt("_itemBought15",0);
		PlayerPrefs.SetInt("_itemBought16",0);
		PlayerPrefs.SetInt("_itemBought17",0);
		PlayerPrefs.SetInt("_itemBought18",0);
		PlayerPrefs.SetInt("_itemBought19",0);
		PlayerPrefs.SetInt("_itemBought20",0);

		PlayerPrefs.SetInt("_upgradeBought0",0);
		PlayerPrefs.SetInt("_upgradeBought1",0);
		PlayerPrefs.SetInt("_upgradeBought2",0);
		PlayerPrefs.SetInt("_upgradeBought3",0);
		PlayerPrefs.SetInt("_upgradeBought4",0);
		PlayerPrefs.SetInt("_upgradeBought5",0);
		PlayerPrefs.SetInt("_upgradeBought6",0);
		PlayerPrefs.SetInt("_upgradeBought7",0);
		PlayerPrefs.SetInt("_upgradeBought8",0);
		PlayerPrefs.SetInt("_upgradeBought9",0);
		PlayerPrefs.SetInt("_upgradeBought10",0);
		PlayerPrefs.SetInt("_upgradeBought11",0);
		PlayerPrefs.SetInt("_upgradeBought12",0);
		PlayerPrefs.SetInt("_upgradeBought13",0);
		PlayerPrefs.SetInt("_upgradeBought14",0);
		PlayerPrefs.SetInt("_upgradeBought15",0);
		PlayerPrefs.SetInt("_upgradeBought16",0);
		PlayerPrefs.SetInt("_upgradeBought17",0);
		PlayerPrefs.SetInt("_upgradeBought18",0);
		PlayerPrefs.SetInt("_upgradeBought19",0);
		PlayerPrefs.SetInt("_upgradeBought20",0);

		PlayerPrefs.SetInt("_consumableBought0",0);
		PlayerPrefs.SetInt("_consumableBought1",0);
		PlayerPrefs.SetInt("_consumableBought2",0);
		PlayerPrefs.SetInt("_consumableBought3",0);
		PlayerPrefs.SetInt("_consumableBought4",0);
		PlayerPrefs.SetInt("_consumableBought5",0);
		PlayerPrefs.SetInt("_consumableBought6",0);
		PlayerPrefs.SetInt("_consumableBought7",0);
		PlayerPrefs.SetInt("_consumableBought8",0);
		PlayerPrefs.SetInt("_consumableBought9",0);
		PlayerPrefs.SetInt("_consumableBought10",0);
		PlayerPrefs.SetInt("_consumableBought11",0);
		PlayerPrefs.SetInt("_consumableBought12",0);
		PlayerPrefs.SetInt("_consumableBought13",0);
		PlayerPrefs.SetInt("_consumableBought14",0);
		PlayerPrefs.SetInt("_consumableBought15",0);
		PlayerPrefs.SetInt("_consumableBought16",0);
		PlayerPrefs.SetInt("_consumableBought17",0);
		PlayerPrefs.SetInt("_consumableBought18",0);
		PlayerPrefs.SetInt("_consumableBought19",0);
		PlayerPrefs.SetInt("_consumableBought20",0);

		PlayerPrefs.SetInt("_levelScore0",0);
		PlayerPrefs.SetInt("_levelScore1",0);
		PlayerPrefs.SetInt("_levelScore2",0);
		PlayerPrefs.SetInt("_levelScore3",0);
		PlayerPrefs.SetInt("_levelScore4",0);
		PlayerPrefs.SetInt("_levelScore5",0);
		PlayerPrefs.SetInt("_levelScore6",0);
		PlayerPrefs.SetInt("_levelScore7",0);
		PlayerPrefs.SetInt("_levelScore8",0);
		PlayerPrefs.SetInt("_levelScore9",0);
		PlayerPrefs.SetInt("_levelScore10",0);
		PlayerPrefs.SetInt("_levelScore11",0);
		PlayerPrefs.SetInt("_levelScore12",0);
		PlayerPrefs.SetInt("_levelScore13",0);
		PlayerPrefs.SetInt("_levelScore14",0);
		PlayerPrefs.SetInt("_levelScore15",0);
		PlayerPrefs.SetInt("_levelScore16",0);
		PlayerPrefs.SetInt("_levelScore17",0);
		PlayerPrefs.SetInt("_levelScore18",0);
		PlayerPrefs.SetInt("_levelScore19",0);
		PlayerPrefs.SetInt("_levelScore20",0);

		// Float entries later filled by saveIndex and read back in calculateIndex; zero here means
		// a level adds nothing to the rebuilt score.
		PlayerPrefs.SetFloat("_levelTI0",0);
		PlayerPrefs.SetFloat("_levelTI1",0);
		PlayerPrefs.SetFloat("_levelTI2",0);
		PlayerPrefs.SetFloat("_levelTI3",0);
		PlayerPrefs.SetFloat("_levelTI4",0);
		PlayerPrefs.SetFloat("_levelTI5",0);
		PlayerPrefs.SetFloat("_levelTI6",0);
		PlayerPrefs.SetFloat("_levelTI7",0);
		PlayerPrefs.SetFloat("_levelTI8",0);
		PlayerPrefs.SetFloat("_levelTI9",0);
		PlayerPrefs.SetFloat("_levelTI10",0);
		PlayerPrefs.SetFloat("_levelTI11",0);
		PlayerPrefs.SetFloat("_levelTI12",0);
		PlayerPrefs.SetFloat("_levelTI13",0);
		PlayerPrefs.SetFloat("_levelTI14",0);
		PlayerPrefs.SetFloat("_levelTI15",0);
		PlayerPrefs.SetFloat("_levelTI16",0);
		PlayerPrefs.SetFloat("_levelTI17",0);
		PlayerPrefs.SetFloat("_levelTI18",0);
		PlayerPrefs.SetFloat("_levelTI19",0);
		PlayerPrefs.SetFloat("_levelTI20",0);

		PlayerPrefs.SetFloat("_levelCI0",0);
		PlayerPrefs.SetFloat("_levelCI1",0);
		PlayerPrefs.SetFloat("_levelCI2",0);
		PlayerPrefs.SetFloat("_levelCI3",0);
		PlayerPrefs.SetFloat("_levelCI4",0);
		PlayerPrefs.SetFloat("_levelCI5",0);
		PlayerPrefs.SetFloat("_levelCI6",0);
		PlayerPrefs.SetFloat("_levelCI7",0);
		PlayerPrefs.SetFloat("_levelCI8",0);
		PlayerPrefs.SetFloat("_levelCI9",0);
		PlayerPrefs.SetFloat("_levelCI10",0);
		PlayerPrefs.SetFloat("_levelCI11",0);
		PlayerPrefs.SetFloat("_levelCI12",0);
		PlayerPrefs.SetFloat("_levelCI13",0);
		PlayerPrefs.SetFloat("_levelCI14",0);
		PlayerPrefs.SetFloat("_levelCI15",0);
		PlayerPrefs.SetFloat("_levelCI16",0);
		PlayerPrefs.SetFloat("_levelCI17",0);
		PlayerPrefs.SetFloat("_levelCI18",0);
		PlayerPrefs.SetFloat("_levelCI19",0);
		PlayerPrefs.SetFloat("_levelCI20",0);

		// Player identity entries start out empty, apart from the "UNK" country placeholder;
		// _accStatus starting empty means setAccount can change it.
		PlayerPrefs.SetString("_playerCountry","UNK");
		PlayerPrefs.SetString("_playerNameFacebook",string.Empty);
		PlayerPrefs.SetString("_playerNickname",string.Empty);
		PlayerPrefs.SetString("_playerID",string.Empty);
		PlayerPrefs.SetString("_accStatus",string.Empty);
		PlayerPrefs.SetInt("_adsWithReward",0);

		// UnityEngine.Random.Range with int arguments excludes the upper bound, so the factor is 1
		// to 8. Every later coin access divides the stored value by it or multiplies by it.
		PlayerPrefs.SetInt("_debugR",Random.Range(1, 9));
		// Stores coins as real count times factor; starting from 0 the result is still 0, but the
		// read, multiply and write order is the same one that addCoinsTotal and removeCoinsTotal
		// use.
		int v = PlayerPrefs.GetInt("_coinsTotal")*PlayerPrefs.GetInt("_debugR");
		PlayerPrefs.SetInt("_coinsTotal",v);
	}//void

	/// <summary>
	/// Fills GameInformation from PlayerPrefs and from fixed tables. Level arrays hold 20 entries,
	/// indices 0 to 19, matching the loops in countStars and calculateIndex. The order matters: the
	/// three flag arrays must be assigned before countStars runs, and DebugR must be set before
	/// coinsTotal is divided.
	/// </summary>
	public void loadAllValues(){
		// DebugR is read first because the coin total on the next lines is divided by it; a
		// missing key reads as 0, so setDefaultValues must have run at least once.
		GameInformation.DebugR = PlayerPrefs.GetInt("_debugR");
		GameInformation.sex = PlayerPrefs.GetInt("_sex");
		GameInformation.language = PlayerPrefs.GetInt("_language");
		// Recovers the real coin count, e.g. stored 30 with DebugR 3 gives 10.
		GameInformation.coinsTotal = PlayerPrefs.GetInt("_coinsTotal")/ GameInformation.DebugR;
		GameInformation.currentLevel = PlayerPrefs.GetString("_currentLevel");
	
		// Completion flags per level, indexed the same way as levelName below, so index 0 is
		// "LevelTutorial".
		int[] vs_level=new int[]{
			PlayerPrefs.GetInt("_levelComplete0"),PlayerPrefs.GetInt("_levelComplete1"),
			PlayerPrefs.GetInt("_levelComplete2"),PlayerPrefs.GetInt("_levelComplete3"),
			PlayerPrefs.GetInt("_levelComplete4"),PlayerPrefs.GetInt("_levelComplete5"),
			PlayerPrefs.GetInt("_levelComplete6"),PlayerPrefs.GetInt("_levelComplete7"),
			PlayerPrefs.GetInt("_levelComplete8"),PlayerPrefs.GetInt("_levelComplete9"),
			PlayerPrefs.GetInt("_levelComplete10"),PlayerPrefs.GetInt("_levelComplete11"),
			PlayerPrefs.GetInt("_levelComplete12"),PlayerPrefs.GetInt("_levelComplete13"),
			PlayerPrefs.GetInt("_levelComplete14"),PlayerPrefs.GetInt("_levelComplete15"),
			PlayerPrefs.GetInt("_levelComplete16"),PlayerPrefs.GetInt("_levelComplete17"),
			PlayerPrefs.GetInt("_levelComplete18"),PlayerPrefs.GetInt("_levelComplete19")
		};
		GameInformation.levelComplete=vs_level;

		int[] vs_ca=new int[]{
			PlayerPrefs.GetInt("_levelCollectedAllCoins0"),PlayerPrefs.GetInt("_levelCollectedAllCoins1"),
			PlayerPrefs.GetInt("_levelCollectedAllCoins2"),PlayerPrefs.GetInt("_levelCollectedAllCoins3"),
			PlayerPrefs.GetInt("_levelCollectedAllCoins4"),PlayerPrefs.GetInt("_levelCollectedAllCoins5"),
			PlayerPrefs.GetInt("_levelCollectedAllCoins6"),PlayerPrefs.GetInt("_levelCollectedAllCoins7"),
			PlayerPrefs.GetInt("_levelCollectedAllCoins8"),PlayerPrefs.GetInt("_levelCollectedAllCoins9"),
			PlayerPrefs.GetInt("_levelCollectedAllCoins10"),PlayerPrefs.GetInt("_levelCollectedAllCoins11"),
			PlayerPrefs.GetInt("_levelCollectedAllCoins12"),PlayerPrefs.GetInt("_levelCollectedAllCoins13"),
			PlayerPrefs.GetInt("_levelCollectedAllCoins14"),PlayerPrefs.GetInt("_levelCollectedAllCoins15"),
			PlayerPrefs.GetInt("_levelCollectedAllCoins16"),PlayerPrefs.GetInt("_levelCollectedAllCoins17"),
			PlayerPrefs.GetInt("_levelCollectedAllCoins18"),PlayerPrefs.GetInt("_levelCollectedAllCoins19")
		};
		GameInformation.levelCollectedAllCoins=vs_ca;

		int[] vs_t=new int[]{
			PlayerPrefs.GetInt("_levelOnTime0"),PlayerPrefs.GetInt("_levelOnTime1"),
			PlayerPrefs.GetInt("_levelOnTime2"),PlayerPrefs.GetInt("_levelOnTime3"),
			PlayerPrefs.GetInt("_levelOnTime4"),PlayerPrefs.GetInt("_levelOnTime5"),
			PlayerPrefs.GetInt("_levelOnTime6"),PlayerPrefs.GetInt("_levelOnTime7"),
			PlayerPrefs.GetInt("_levelOnTime8"),PlayerPrefs.GetInt("_levelOnTime9"),
			PlayerPrefs.GetInt("_levelOnTime10"),PlayerPrefs.GetInt("_levelOnTime11"),
			PlayerPrefs.GetInt("_levelOnTime12"),PlayerPrefs.GetInt("_levelOnTime13"),
			PlayerPrefs.GetInt("_levelOnTime14"),PlayerPrefs.GetInt("_levelOnTime15"),
			PlayerPrefs.GetInt("_levelOnTime16"),PlayerPrefs.GetInt("_levelOnTime17"),
			PlayerPrefs.GetInt("_levelOnTime18"),PlayerPrefs.GetInt("_levelOnTime19")
		};
		GameInformation.levelOnTime=vs_t;

		// Fixed per-level tables, each with 20 entries aligned by level index with levelName; they
		// are rebuilt on every load and never saved.
		int[] vsmax=new int[]{
			15,29,19,39,19,80,35,42,80,38,//max
			38,42,27,21,30,33,18,34,33,58
		};
		GameInformation.levelMaxTime=vsmax;

		int[] vsbt=new int[]{
			10,25,25,25,25,35,35,35,35,35,
			45,45,45,45,45,55,55,55,55,55
		};
		GameInformation.bonusCompleteLevel=vsbt;

		int[] vsba=new int[]{
			18,24,28,30,56,64,82,70,50,62,
			48,64,36,42,70,42,56,68,32,52
		};
		GameInformation.bonusAllCoins=vsba;
		int[] vsbmax=new int[]{
			15,40,40,40,40,55,55,55,55,55,
			70,70,70,70,70,85,85,85,85,85
		};
		GameInformation.bonusMaxTime=vsbmax;
		// Scene names by level index; saveCurrentLevel stores one of these strings, and the first
		// entry equals the default _currentLevel.
		string[] vsl=new string[]{
			"LevelTutorial","Cave1Level","Moon5Level","Level1Grass","Moon4Level","Level4Grass","Level3Ice","Cave2Level","Level2Grass","Level3Grass","Level5Grass","Level1Ice","Moon1Level","Moon2Level","Level2Ice","Level4Ice","CaveXLevel","Cave4Level","Moon3Level","Cave3Level"
		};
		GameInformation.levelName=vsl;

		// Shop tables: itemPrice has 5 entries to match the 5 itemBought flags; upgradePrice and
		// upgradeMaximum have 4 entries to match the 4 upgradeBought counters.
		int[] vsI=new int[]{
			2000,700,2000,1000,9999
		};
		GameInformation.itemPrice=vsI;
		int[] vsU=new int[]{
			100,100,100,25
		};
		GameInformation.upgradePrice=vsU;
		int[] vsC=new int[]{
			150
		};
		GameInformation.consumablePrice=vsC;

		int[] vsUm=new int[]{
			5,3,3,5
		};
		GameInformation.upgradeMaximum=vsUm;

		int[] vsIB=new int[]{
			PlayerPrefs.GetInt("_itemBought0"),
			PlayerPrefs.GetInt("_itemBought1"),
			PlayerPrefs.GetInt("_itemBought2"),
			PlayerPrefs.GetInt("_itemBought3"),
			PlayerPrefs.GetInt("_itemBought4")
		};
		GameInformation.itemBought=vsIB;

		int[] vsUB=new int[]{
			PlayerPrefs.GetInt("_upgradeBought0"),
			PlayerPrefs.GetInt("_upgradeBought1"),
			PlayerPrefs.GetInt("_upgradeBought2"),
			PlayerPrefs.GetInt("_upgradeBought3")
		};
		GameInformation.upgradeBought=vsUB;

		// Price multipliers indexed by how many times an upgrade was already bought, e.g. a 100
		// price with 2 purchases costs 100 × 6 = 600.
		int[] vsUi=new int[]{
			1,3,6,9,12
		};
		GameInformation.upgradeIncrease=vsUi;

		// Only the first consumable count is saved; the other three slots start at 0 on every
		// load.
		int[] vsCB=new int[]{
			PlayerPrefs.GetInt("_consumableBought0"),0,0,0
		};
		GameInformation.consumableBought=vsCB;

		GameInformation.countAds=0;
		// Needs levelOnTime, levelCollectedAllCoins and levelComplete already assigned above.
		countStars();
		int[] vsLs=new int[]{
			PlayerPrefs.GetInt("_levelScore0"),PlayerPrefs.GetInt("_levelScore1"),
			PlayerPrefs.GetInt("_levelScore2"),PlayerPrefs.GetInt("_levelScore3"),
			PlayerPrefs.GetInt("_levelScore4"),PlayerPrefs.GetInt("_levelScore5"),
			PlayerPrefs.GetInt("_levelScore6"),PlayerPrefs.GetInt("_levelScore7"),
			PlayerPrefs.GetInt("_levelScore8"),PlayerPrefs.GetInt("_levelScore9"),
			PlayerPrefs.GetInt("_levelScore10"),PlayerPrefs.GetInt("_levelScore11"),
			PlayerPrefs.GetInt("_levelScore12"),PlayerPrefs.GetInt("_levelScore13"),
			PlayerPrefs.GetInt("_levelScore14"),PlayerPrefs.GetInt("_levelScore15"),
			PlayerPrefs.GetInt("_levelScore16"),PlayerPrefs.GetInt("_levelScore17"),
			PlayerPrefs.GetInt("_levelScore18"),PlayerPrefs.GetInt("_levelScore19")
		};
		GameInformation.scoreTotalLevel=vsLs;
		GameInformation.scoreLastLevel=0;
		// Sums the stored _levelScore keys straight from PlayerPrefs, not the scoreTotalLevel
		// array just assigned, though both hold the same values at this point.
		calculateScoreTotal();
		GameInformation.playerCountry= PlayerPrefs.GetString("_playerCountry");
		GameInformation.playerNameFacebook= PlayerPrefs.GetString("_playerNameFacebook");
		GameInformation.playerNickname= PlayerPrefs.GetString("_playerNickname");
		GameInformation.playerID= PlayerPrefs.GetString("_playerID");
		GameInformation.adsWithReward=PlayerPrefs.GetInt("_adsWithReward");

		// Per-run counters reset on each load, so they do not carry over between sessions.
		GameInformation.starsThisLevelCount=0;
		GameInformation.starsColletedThisLevel=0;
		GameInformation.coinsThisLevelCount=0;

	}//voi

	/// <summary>
	/// These savers copy one GameInformation field back to its key; change the field first, then
	/// call.
	/// </summary>
	public void saveCountry(){
		PlayerPrefs.SetString("_playerCountry",GameInformation.playerCountry);
	}//void
	public void saveAdsWithReward(){
		PlayerPrefs.SetInt("_adsWithReward",GameInformation.adsWithReward);
	}//void
	public void savePlayerData(){
		PlayerPrefs.SetString("_playerNameFacebook",GameInformation.playerNameFacebook);
		PlayerPrefs.SetString("_playerID",GameInformation.playerID);
	}//void
	public void savePlayerNickname(){
		PlayerPrefs.SetString("_playerNickname",GameInformation.playerNickname);
	}//void
	/// <summary>
	/// Awards up to three stars per level, one each for the on-time, all-coins and complete flags,
	/// for at most 60 over 20 levels; a flag counts only when it is exactly 1.
	/// </summary>
	public void countStars(){
		int i;
		int iCountStars=0;
		for(i=0;i<20;i++){
			if(GameInformation.levelOnTime[i]==1){
				iCountStars=iCountStars+1;
			}//if
			if(GameInformation.levelCollectedAllCoins[i]==1){
				iCountStars=iCountStars+1;
			}//if
			if(GameInformation.levelComplete[i]==1){
				iCountStars=iCountStars+1;
			}//if
		}//for
		GameInformation.countStars=iCountStars;
	}//void

	/// <summary>
	/// Stores the two float indices for a level under keys built from its number, e.g. level 4
	/// writes _levelCI4 and _levelTI4; any int is accepted, with no range check.
	/// </summary>
	public void saveIndex(int level,float indCoins,float indTime){
		string s_level=level.ToString();
		PlayerPrefs.SetFloat("_levelCI"+s_level,indCoins);
		PlayerPrefs.SetFloat("_levelTI"+s_level,indTime);
	}//void

	/// <summary>
	/// Saves one level's score in PlayerPrefs only; GameInformation.scoreTotal stays unchanged
	/// until calculateScoreTotal runs again.
	/// </summary>
	public void saveScoreLevel(int level,float scoreCoins,float scoreTime){
		// The sum is truncated toward zero, e.g. 12.7 + 3.6 = 16.3 stores 16. A level outside 0 to
		// 19 matches no branch and nothing is written.
		int sc=(int)(scoreCoins+ scoreTime);
		if(level==0){
			PlayerPrefs.SetInt("_levelScore0",sc);
		}//if
		if(level==1){
			PlayerPrefs.SetInt("_levelScore1",sc);
		}//if
		if(level==2){
			PlayerPrefs.SetInt("_levelScore2",sc);
		}//if
		if(level==3){
			PlayerPrefs.SetInt("_levelScore3",sc);
		}//if
		if(level==4){
			PlayerPrefs.SetInt("_levelScore4",sc);
		}//if
		if(level==5){
			PlayerPrefs.SetInt("_levelScore5",sc);
		}//if
		if(level==6){
			PlayerPrefs.SetInt("_levelScore6",sc);
		}//if
		if(level==7){
			PlayerPrefs.SetInt("_levelScore7",sc);
		}//if
		if(level==8){
			PlayerPrefs.SetInt("_levelScore8",sc);
		}//if
		if(level==9){
			PlayerPrefs.SetInt("_levelScore9",sc);
		}//if
		if(level==10){
			PlayerPrefs.SetInt("_levelScore10",sc);
		}//if
		if(level==11){
			PlayerPrefs.SetInt("_levelScore11",sc);
		}//if
		if(level==12){
			PlayerPrefs.SetInt("_levelScore12",sc);
		}//if
		if(level==13){
			PlayerPrefs.SetInt("_levelScore13",sc);
		}//if
		if(level==14){
			PlayerPrefs.SetInt("_levelScore14",sc);
		}//if
		if(level==15){
			PlayerPrefs.SetInt("_levelScore15",sc);
		}//if
		if(level==16){
			PlayerPrefs.SetInt("_levelScore16",sc);
		}//if
		if(level==17){
			PlayerPrefs.SetInt("_levelScore17",sc);
		}//if
		if(level==18){
			PlayerPrefs.SetInt("_levelScore18",sc);
		}//if
		if(level==19){
			PlayerPrefs.SetInt("_levelScore19",sc);
		}//if
	}//void
	/// <summary>
	/// Adds the 20 saved level scores and stores the sum in GameInformation.scoreTotal; missing
	/// keys read as 0.
	/// </summary>
	public void calculateScoreTotal(){
		int total=0;
		total=PlayerPrefs.GetInt("_levelScore0");
		total=total+PlayerPrefs.GetInt("_levelScore1");
		total=total+PlayerPrefs.GetInt("_levelScore2");
		total=total+PlayerPrefs.GetInt("_levelScore3");
		total=total+PlayerPrefs.GetInt("_levelScore4");
		total=total+PlayerPrefs.GetInt("_levelScore5");
		total=total+PlayerPrefs.GetInt("_levelScore6");
		total=total+PlayerPrefs.GetInt("_levelScore7");
		total=total+PlayerPrefs.GetInt("_levelScore8");
		total=total+PlayerPrefs.GetInt("_levelScore9");
		total=total+PlayerPrefs.GetInt("_levelScore10");
		total=total+PlayerPrefs.GetInt("_levelScore11");
		total=total+PlayerPrefs.GetInt("_levelScore12");
		total=total+PlayerPrefs.GetInt("_levelScore13");
		total=total+PlayerPrefs.GetInt("_levelScore14");
		total=total+PlayerPrefs.GetInt("_levelScore15");
		total=total+PlayerPrefs.GetInt("_levelScore16");
		total=total+PlayerPrefs.GetInt("_levelScore17");
		total=total+PlayerPrefs.GetInt("_levelScore18");
		total=total+PlayerPrefs.GetInt("_levelScore19");
		GameInformation.scoreTotal=total;
	}//void

	/// <summary>
	/// Copies the stored status into GameInformation; an empty string is what setDefaultValues
	/// writes.
	/// </summary>
	public void verifyAccount(){
		GameInformation.accountStatus=PlayerPrefs.GetString("_accStatus");
	}//void
	/// <summary>
	/// Once _accStatus is "banned", later calls leave it unchanged; any other value, empty
	/// included, is overwritten.
	/// </summary>
	public void setAccount(string value){
		if(PlayerPrefs.GetString("_accStatus")!="banned"){
			PlayerPrefs.SetString("_accStatus",value);
		}//if
	}//void
	/// <summary>
	/// Rebuilds each level's score from its saved CI and TI floats and checks it against the saved
	/// _levelScore. If any level falls short, it marks the account banned and returns 0 at once.
	/// Otherwise it returns GameInformation.scoreTotal when the rebuilt sum is under 1.1 times that
	/// total, and 0 if not. calculateScoreTotal should have run first so scoreTotal is current.
	/// </summary>
	public int calculateIndex (){
		int ib=0;
		int scoreTotal=0;
		float ci=0;
		float ti=0;
		for(int k=0;k<20;k++){
			// Each index is weighted by level number plus one, times 1000, e.g. level 2 with CI
			// 0.5 gives 0.5 × 3 × 1000 = 1500.
			ci=PlayerPrefs.GetFloat("_levelCI"+k.ToString())*(k+1)*1000;
			ti=PlayerPrefs.GetFloat("_levelTI"+k.ToString())*(k+1)*1000;
			ib=(int)(ci + ti);
			// Level 2 with CI 0.5 and TI 0.3 rebuilds to 2400; a saved score of 3000 gives a
			// threshold of 2700, so 2400 fails and the account is banned. A saved score of 0 never
			// fails here.
			if (ib<(PlayerPrefs.GetInt("_levelScore"+k.ToString())*0.9f)){
				PlayerPrefs.SetString("_accStatus","banned");
				return 0;
			}//if
			scoreTotal=scoreTotal+ib;
			ib=0;
			ci=0;
			ti=0;
		
		}//for
		// With scoreTotal 1000 the rebuilt sum must be below 1100 for 1000 to be returned.
		if(scoreTotal < (GameInformation.scoreTotal*1.1f)){
			return GameInformation.scoreTotal;
		}else{
			return 0;
		}//if
	}//voi
	/// <summary>
	/// type 0 is an item, 1 an upgrade and 2 a consumable, with id indexing the matching price
	/// table; an id past a table's end throws IndexOutOfRangeException.
	/// </summary>
	public void buyItemAndSave(int type,int id){
		int value=0;
		if(type==0){
			if(GameInformation.coinsTotal>= GameInformation.itemPrice[id]){
				value=GameInformation.itemPrice[id];
			}//if
		}//if
		if(type==1){
			// Cost grows with earlier purchases of the same upgrade, e.g. id 0 bought twice costs
			// 100 × upgradeIncrease[2] = 600. The multiplier table has 5 entries, so a purchase
			// count of 5 or more cannot be priced.
			if(GameInformation.coinsTotal>= (GameInformation.upgradePrice[id]*GameInformation.upgradeIncrease[GameInformation.upgradeBought[id]])){	
				value=GameInformation.upgradePrice[id]*GameInformation.upgradeIncrease[GameInformation.upgradeBought[id]];
			}//if
		}//if
		if(type==2){
			if(GameInformation.coinsTotal>= GameInformation.consumablePrice[id]){
				value=GameInformation.consumablePrice[id];
			}//if
		}//if
		// removeCoinsTotal rereads the stored coins, so the saved purchase is written only if that
		// deduction succeeds.
		if(removeCoinsTotal(value)){
			saveBoughtItem(type,id);
		}//if
	}//void
	/// <summary>
	/// Writes the purchase into PlayerPrefs and into the GameInformation array. Items become a flag
	/// of 1, while upgrades and consumables are counters raised by one.
	/// </summary>
	public void saveBoughtItem(int type,int id){
		if(type==0){
			if(id==0){
				PlayerPrefs.SetInt("_itemBought0",1);
			}//if
			if(id==1){
				PlayerPrefs.SetInt("_itemBought1",1);
			}//if
			if(id==2){
				PlayerPrefs.SetInt("_itemBought2",1);
			}//if
			if(id==3){
				PlayerPrefs.SetInt("_itemBought3",1);
			}//if
			if(id==4){
				PlayerPrefs.SetInt("_itemBought4",1);
			}//if
			GameInformation.itemBought[id]=1;
		}//if
		// The stored counter and the in-memory counter are raised separately, so they match only
		// if both started at the same value.
		if(type==1){
			int ap_ItemBoughts=0;
			if(id==0){	
				ap_ItemBoughts=PlayerPrefs.GetInt("_upgradeBought0");
				ap_ItemBoughts=ap_ItemBoughts+1;
				PlayerPrefs.SetInt("_upgradeBought0",ap_ItemBoughts);
			}//if
			if(id==1){
				ap_ItemBoughts=PlayerPrefs.GetInt("_upgradeBought1");
				ap_ItemBoughts=ap_ItemBoughts+1;
				PlayerPrefs.SetInt("_upgradeBought1",ap_ItemBoughts);
			}//if
			if(id==2){
				ap_ItemBoughts=PlayerPrefs.GetInt("_upgradeBought2");
				ap_ItemBoughts=ap_ItemBoughts+1;
				PlayerPrefs.SetInt("_upgradeBought2",ap_ItemBoughts);
			}//if
			if(id==3){
				ap_ItemBoughts=PlayerPrefs.GetInt("_upgradeBought3");
				ap_ItemBoughts=ap_ItemBoughts+1;
				PlayerPrefs.SetInt("_upgradeBought3",ap_ItemBoughts);
			}//if
			GameInformation.upgradeBought[id]=GameInformation.upgradeBought[id]+1;
		}//if
		// Only id 0 has a saved key; other ids raise the in-memory count alone, which resets to 0
		// on the next load.
		if(type==2){
			if(id==0){
				int ap_ItemBoughts=0;
				ap_ItemBoughts=PlayerPrefs.GetInt("_consumableBought0");
				ap_ItemBoughts=ap_ItemBoughts+1;
				PlayerPrefs.SetInt("_consumableBought0",ap_ItemBoughts);
			}//if
			GameInformation.consumableBought[id]=GameInformation.consumableBought[id]+1;
		}//if
	}//voi
	/// <summary>
	/// Saves the setting and updates the in-memory copy at once, so no reload is needed.
	/// </summary>
	public void setLanguage(int language){
		PlayerPrefs.SetInt("_language",language);
		GameInformation.language=language;
	}//void
	public void setSex(int sex){
		PlayerPrefs.SetInt("_sex",sex);
		GameInformation.sex=sex;
	}//void
	/// <summary>
	/// Stores the scene name, not the index, so the key keeps working if levelName is reordered;
	/// the level must be between 0 and 19.
	/// </summary>
	public void saveCurrentLevel(int level){
		GameInformation.currentLevel=GameInformation.levelName[level];
		PlayerPrefs.SetString("_currentLevel",GameInformation.currentLevel);
	}//void
	/// <summary>
	/// Refreshes GameInformation.coinsTotal from storage; DebugR must already be loaded.
	/// </summary>
	public void loadCoinsTotal(){
		GameInformation.coinsTotal=PlayerPrefs.GetInt("_coinsTotal") / GameInformation.DebugR;
	}//void
	/// <summary>
	/// Decodes, adds and re-encodes, e.g. DebugR 4, stored 40: 10 + 5 = 15, stored as 60. A
	/// negative number lowers the total with no floor.
	/// </summary>
	public void addCoinsTotal(int number){
		int cT=PlayerPrefs.GetInt("_coinsTotal")/ GameInformation.DebugR;
		cT=cT+number;
		// GameInformation.coinsTotal is read back from the stored value so the two copies always
		// agree after the call.
		PlayerPrefs.SetInt("_coinsTotal",cT* GameInformation.DebugR);
		GameInformation.coinsTotal=PlayerPrefs.GetInt("_coinsTotal") / GameInformation.DebugR;
	}//void
	/// <summary>
	/// Returns false and changes nothing when the stored balance is below number; e.g. a balance of
	/// 10 allows removing 10, leaving 0.
	/// </summary>
	public bool removeCoinsTotal(int number){
		int cT=PlayerPrefs.GetInt("_coinsTotal")/ GameInformation.DebugR;	
		if(cT>=number){	
			cT=cT-number;
			PlayerPrefs.SetInt("_coinsTotal",cT* GameInformation.DebugR);
			GameInformation.coinsTotal=PlayerPrefs.GetInt("_coinsTotal") / GameInformation.DebugR;
			return true;
		}//if
		return false;
	}//voi

	/// <summary>
	/// The array write comes first, so a level outside the array's bounds throws before any key is
	/// written. Levels 0 to 19 then save their flag as 1, which countStars counts.
	/// </summary>
	public void saveCompleteLevel(int level){
		GameInformation.levelComplete[level]=1;
		if(level==0){
			PlayerPrefs.SetInt("_levelComplete0",1);
		}//if
		if(level==1){
			PlayerPrefs.SetInt("_levelComplete1",1);
		}//if
		if(level==2){
			PlayerPrefs.SetInt("_levelComplete2",1);
		}//if
		if(level==3){
			PlayerPrefs.SetInt("_levelComplete3",1);
		}//if
		if(level==4){
			PlayerPrefs.SetInt("_levelComplete4",1);
		}//if
		if(level==5){
			PlayerPrefs.SetInt("_levelComplete5",1);
		}//if
		if(level==6){
			PlayerPrefs.SetInt("_levelComplete6",1);
		}//if
		if(level==7){
			PlayerPrefs.SetInt("_levelComplete7",1);
		}//if
		if(level==8){
			PlayerPrefs.SetInt("_levelComplete8",1);
		}//if
		if(level==9){
			PlayerPrefs.SetInt("_levelComplete9",1);
		}//if
		if(level==10){
			PlayerPrefs.SetInt("_levelComplete10",1);
		}//if
		if(level==11){
			PlayerPrefs.SetInt("_levelComplete11",1);
		}//if
		if(level==12){
			PlayerPrefs.SetInt("_levelComplete12",1);
		}//if
		if(level==13){
			PlayerPrefs.SetInt("_levelComplete13",1);
		}//if
		if(level==14){
			PlayerPrefs.SetInt("_levelComplete14",1);
		}//if
		if(level==15){
			PlayerPrefs.SetInt("_levelComplete15",1);
		}//if
		if(level==16){
			PlayerPrefs.SetInt("_levelComplete16",1);
		}//if
		if(level==17){
			PlayerPrefs.SetInt("_levelComplete17",1);
		}//if
		if(level==18){
			PlayerPrefs.SetInt("_levelComplete18",1);
		}//if
		if(level==19){
			PlayerPrefs.SetInt("_levelComplete19",1);
		}//if

	}//void

	/// <summary>
	/// Same pattern as saveCompleteLevel, for the all-coins flag: the array entry is set first,
	/// then the matching key.
	/// </summary>
	public void saveCoinsLevel(int level){
		GameInformation.levelCollectedAllCoins[level]=1;
		if(level==0){
			PlayerPrefs.SetInt("_levelCollectedAllCoins0",1);
		}//if
		if(level==1){
			PlayerPrefs.SetInt("_levelCollectedAllCoins1",1);
		}//if
		if(level==2){
			PlayerPrefs.SetInt("_levelCollectedAllCoins2",1);
		}//if
		if(level==3){
			PlayerPrefs.SetInt("_levelCollectedAllCoins3",1);
		}//if
		if(level==4){
			PlayerPrefs.SetInt("_levelCollectedAllCoins4",1);
		}//if
		if(level==5){
			PlayerPrefs.SetInt("_levelCollectedAllCoins5",1);
		}//if
		if(level==6){
			PlayerPrefs.SetInt("_levelCollectedAllCoins6",1);
		}//if
		if(level==7){
			PlayerPrefs.SetInt("_levelCollectedAllCoins7",1);
		}//if
		if(level==8){
			PlayerPrefs.SetInt("_levelCollectedAllCoins8",1);
		}//if
		if(level==9){
			PlayerPrefs.SetInt("_levelCollectedAllCoins9",1);
		}//if
		if(level==10){
			PlayerPrefs.SetInt("_levelCollectedAllCoins10",1);
		}//if
		if(level==11){
			PlayerPrefs.SetInt("_levelCollectedAllCoins11",1);
		}//if
		if(level==12){
			PlayerPrefs.SetInt("_levelCollectedAllCoins12",1);
		}//if
		if(level==13){
			PlayerPrefs.SetInt("_levelCollectedAllCoins13",1);
		}//if
		if(level==14){
			PlayerPrefs.SetInt("_levelCollectedAllCoins14",1);
		}//if
		if(level==15){
			PlayerPrefs.SetInt("_levelCollectedAllCoins15",1);
		}//if
		if(level==16){
			PlayerPrefs.SetInt("_levelCollectedAllCoins16",1);
		}//if
		if(level==17){
			PlayerPrefs.SetInt("_levelCollectedAllCoins17",1);
		}//if
		if(level==18){
			PlayerPrefs.SetInt("_levelCollectedAllCoins18",1);
		}//if
		if(level==19){
			PlayerPrefs.SetInt("_levelCollectedAllCoins19",1);
		}//if
	}//void

	/// <summary>
	/// Same pattern again, for the on-time flag; each flag type adds one star in countStars.
	/// </summary>
	public void saveTimeLevel(int level){
		GameInformation.levelOnTime[level]=1;
		if(level==0){
			PlayerPrefs.SetInt("_levelOnTime0",1);
		}//if
		if(level==1){
			PlayerPrefs.SetInt("_levelOnTime1",1);
		}//if
		if(level==2){
			PlayerPrefs.SetInt("_levelOnTime2",1);
		}//if
		if(level==3){
			PlayerPrefs.SetInt("_levelOnTime3",1);
		}//if
		if(level==4){
			PlayerPrefs.SetInt("_levelOnTime4",1);
		}//if
		if(level==5){
			PlayerPrefs.SetInt("_levelOnTime5",1);
		}//if
		if(level==6){
			PlayerPrefs.SetInt("_levelOnTime6",1);
		}//if
		if(level==7){
			PlayerPrefs.SetInt("_levelOnTime7",1);
		}//if
		if(level==8){
			PlayerPrefs.SetInt("_levelOnTime8",1);
		}//if
		if(level==9){
			PlayerPrefs.SetInt("_levelOnTime9",1);
		}//if
		if(level==10){
			PlayerPrefs.SetInt("_levelOnTime10",1);
		}//if
		if(level==11){
			PlayerPrefs.SetInt("_levelOnTime11",1);
		}//if
		if(level==12){
			PlayerPrefs.SetInt("_levelOnTime12",1);
		}//if
		if(level==13){
			PlayerPrefs.SetInt("_levelOnTime13",1);
		}//if
		if(level==14){
			PlayerPrefs.SetInt("_levelOnTime14",1);
		}//if
		if(level==15){
			PlayerPrefs.SetInt("_levelOnTime15",1);
		}//if
		if(level==16){
			PlayerPrefs.SetInt("_levelOnTime16",1);
		}//if
		if(level==17){
			PlayerPrefs.SetInt("_levelOnTime17",1);
		}//if
		if(level==18){
			PlayerPrefs.SetInt("_levelOnTime18",1);
		}//if
		if(level==19){
			PlayerPrefs.SetInt("_levelOnTime19",1);
		}//if
	}//void
	
}//clas
