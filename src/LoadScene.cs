/*
 * Finds the loaded scene's index in GameInformation.levelName, then watches the target's Player
 * flags every frame. On the end flag it stops the player, and saveDataEndLevel settles the level
 * once. That settling moves counters to the last-level fields, credits coins and bonus stars,
 * saves progress, computes a score and sends analytics events. On the dead flag, OnLoadDeath
 * credits the collected coins and destroys the player, and WaitDeath reloads the same scene after
 * waitTime seconds. Both paths advance the ad counter.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using StartApp;

public class LoadScene : MonoBehaviour 
{

	public GameObject target;
	public float waitTime;
	public string sceneMenu;
	/// <summary>
	/// Set by saveDataEndLevel so that Update runs it only once per scene load.
	/// </summary>
	public bool end;
	/// <summary>
	/// Stays 0 when no levelName entry matches the scene name.
	/// </summary>
	private int mapLevelId;
	public float bonusCoins = 1.3f;
	public float bonusDeath = 0.5f;
	public LoadSaveData loadSaveData = new LoadSaveData();

	void Start () 
	{
		// Scans all 20 names and keeps the last match, so levelName needs at least 20 entries or
		// indexing throws.
		for (int i = 0; i < 20; i++)
		{	
			if (Application.loadedLevelName == GameInformation.levelName[i])
			{
				mapLevelId = i;
			}
		}
		GameInformation.currentLevelID = mapLevelId;
		StartAppWrapper.loadAd();
	}
		
	void Update() 
	{
		if (target)
		{
			if (target.GetComponent<Player>().end && !end)
			{        
				target.GetComponent<PlayerController>().pause = true;
				target.GetComponent<PlayerController>().moving.x = 0;
				target.GetComponent<PlayerController>().moving.y = 0;
				saveDataEndLevel();
			}	
			// Checked every frame regardless of end; both flags are cleared first so OnLoadDeath
			// runs once per death.
			if (target.GetComponent<Player>().dead)
			{
				target.GetComponent<Player>().end = false;
				target.GetComponent<Player>().dead = false;
				OnLoadDeath(target.GetComponent<Player>().gameObject);
			}
		}
	}
		
	public void saveDataEndLevel()
    {
		end = true;
			
		GameInformation.earnedStarCompleteLastLevel = 0;
		GameInformation.earnedStarCoinsLastLevel = 0;
		GameInformation.earnedStarTimeLastLevel = 0;

		// The level's star count moves to the last-level field, so the all-stars check below needs
		// every star of the level.
		GameInformation.starsLastLevelCount = GameInformation.starsThisLevelCount;
		GameInformation.starsThisLevelCount = 0;
		GameInformation.starsColletedLastLevel = GameInformation.starsColletedThisLevel;
		GameInformation.starsColletedThisLevel = 0;

		GameInformation.coinsLastLevelCount = GameInformation.coinsThisLevelCount;
		GameInformation.coinsThisLevelCount = 0;
		GameInformation.bonusStars = 0;
			
		// Example: DebugC 50 and DebugR 5 pass only with 10 coins. On a mismatch the account is
		// set to "banned" and the quotient is credited instead. DebugR must not be 0, since
		// integer division by zero throws.
		if (GameInformation.coins == (GameInformation.DebugC / GameInformation.DebugR))
		{
			GameInformation.coinsLastLevel = GameInformation.coins;

			GameInformation.coins = 0;
			GameInformation.DebugC = 0;
		}
		else
		{
			loadSaveData.setAccount("banned");
			GameInformation.coinsLastLevel = GameInformation.DebugC / GameInformation.DebugR;
				
			GameInformation.coins = 0;
			GameInformation.DebugC = 0;
		}
			
		GameInformation.timeLastLevel = (float)Math.Round(Time.timeSinceLevelLoad, 2);

		// The completion star and its bonus are granted only while levelComplete for this level is
		// still 0.
		if (GameInformation.levelComplete[mapLevelId] == 0)
		{
			GameInformation.earnedStarCompleteLastLevel = 1;

			loadSaveData.saveCompleteLevel(mapLevelId);
				
			GameInformation.bonusStars += GameInformation.bonusCompleteLevel[mapLevelId];
		}
		// Index 19 is the last level, so from there the current level stays the same instead of
		// moving past the end.
		if (mapLevelId < 19)
		{
			loadSaveData.saveCurrentLevel(mapLevelId + 1);
		}
		else
		{
			loadSaveData.saveCurrentLevel(mapLevelId);
		}

		int multiply = 1;
			
		// multiply doubles the picked-up coins only; bonusStars is added undoubled below.
		if (GameInformation.itemBought[3] == 1)
		{
			multiply = 2;
		}
			
		// The time star is granted only on a first finish within levelMaxTime seconds.
		if (GameInformation.timeLastLevel <= GameInformation.levelMaxTime[mapLevelId] && GameInformation.levelOnTime[mapLevelId] == 0)
		{
			GameInformation.earnedStarTimeLastLevel = 1;
			loadSaveData.saveTimeLevel(mapLevelId);
				
			GameInformation.bonusStars += GameInformation.bonusMaxTime[mapLevelId];
		}
			
		// Compares stars collected with the level's star count, even though the flag and bonus use
		// the all-coins names.
		if (GameInformation.starsColletedLastLevel >= GameInformation.starsLastLevelCount && GameInformation.levelCollectedAllCoins[mapLevelId] == 0)
		{
			GameInformation.earnedStarCoinsLastLevel = 1;
			loadSaveData.saveCoinsLevel(mapLevelId);
				
			GameInformation.bonusStars += GameInformation.bonusAllCoins[mapLevelId];
		}
				
		// Example: 12 coins with item 3 bought and 2 bonus stars gives 12 * 2 + 2 = 26.
		int realCoins = GameInformation.coinsLastLevel * multiply + GameInformation.bonusStars;
		
		loadSaveData.addCoinsTotal(realCoins);
		loadSaveData.countStars();
			
		//Score
		float coinIndex;
			
		// Example: 20 coins in the level, 10 picked up gives (20 + 10) / 40 = 0.75. A level with
		// no coins has none left to pick up and counts as 1.
		float comparasionIndex = GameInformation.coinsLastLevelCount == 0 ? 1f : (GameInformation.coinsLastLevelCount + GameInformation.coinsLastLevel) / (GameInformation.coinsLastLevelCount * 2f);
			

		coinIndex = comparasionIndex * (mapLevelId + 1) * 1000;
		
		float timeIndex;

		// Example with levelMaxTime 60: a 40 second run gives 2 + 20 / 10 = 4, and an 80 second
		// run gives 2 - 20 / 20 = 1. Runs of 90 seconds or more clamp to 0.5. Finishing under time
		// has no upper limit.
		if (GameInformation.timeLastLevel <= GameInformation.levelMaxTime[mapLevelId])
		{
			timeIndex = 2 + ((GameInformation.levelMaxTime[mapLevelId] - GameInformation.timeLastLevel)/ 10);
		}
		else
		{
			timeIndex = Mathf.Clamp(2 - ((GameInformation.timeLastLevel - GameInformation.levelMaxTime[mapLevelId]) / 20), 0.5f, 2);
		}
			
		// Example: level index 2 with timeIndex 4 gives 4 * 3 * 1000 = 12000.
		float timeScore = timeIndex * (mapLevelId + 1) * 1000;	
		
		float actualScore = timeScore + coinIndex;
		
		// Only a better score is saved, but scoreLastLevel below is always set to this run's
		// score.
		if (actualScore > GameInformation.scoreTotalLevel[mapLevelId])
		{
			loadSaveData.saveIndex(mapLevelId, comparasionIndex, timeIndex);
			loadSaveData.saveScoreLevel(mapLevelId, coinIndex, timeScore);
			
			GameInformation.scoreTotalLevel[mapLevelId] = (int)actualScore;
		}
			
		GameInformation.scoreLastLevel = (int)actualScore;
		loadSaveData.calculateScoreTotal();
		
		GA.API.Design.NewEvent ("Completed:" + Application.loadedLevelName + ":Coins", GameInformation.coinsLastLevel);
		GA.API.Design.NewEvent ("Completed:" + Application.loadedLevelName + ":Time", GameInformation.timeLastLevel);
		
		GameInformation.countAds++;

		if (GameInformation.countAds >= 3)
		{
			GameInformation.countAds = 0;
			showIntertitialAd();
		}
	}

	/// <summary>
	/// Uses the same coin check and doubling as saveDataEndLevel, but awards no stars or score and
	/// leaves bonusStars untouched. The target parameter hides the field of the same name, so the
	/// object passed in is the one destroyed.
	/// </summary>
	public void OnLoadDeath(GameObject target)
	{
		if (GameInformation.coins == (GameInformation.DebugC / GameInformation.DebugR))
		{
			GameInformation.coinsLastLevel = GameInformation.coins;
			
			GameInformation.coins = 0;
			GameInformation.DebugC = 0;
		}
		else
		{
			loadSaveData.setAccount("banned");
			GameInformation.coinsLastLevel = GameInformation.DebugC / GameInformation.DebugR;
			
			GameInformation.coins = 0;
			GameInformation.DebugC = 0;
		}
			
		int multiply = 1;
			
		if (GameInformation.itemBought[3] == 1)
		{
			multiply = 2;
		}
			
		GameInformation.starsThisLevelCount = 0;
		GameInformation.starsColletedThisLevel = 0;
			
		GameInformation.coinsThisLevelCount = 0;

		// Only this death path sets coinsLastLevelReal.
		GameInformation.coinsLastLevelReal = GameInformation.coinsLastLevel * multiply;
			
		int realCoins = GameInformation.coinsLastLevel * multiply;
			
		loadSaveData.addCoinsTotal(realCoins);

		GA.API.Design.NewEvent ("Died:" + Application.loadedLevelName + ":" + GameInformation.diedLastLevel, GameInformation.coinsLastLevel);
		GetComponent<GameUI>().dead = true;
		GameObject.Destroy (target);
		// The coroutine runs on this component, so it continues after the player object is
		// destroyed.
		StartCoroutine(WaitDeath(waitTime));
	}

	/// <summary>
	/// Waits, advances the ad counter, then reloads the scene by its build index, which starts the
	/// level over with fresh scene objects.
	/// </summary>
	public IEnumerator WaitDeath(float seconds) 
	{
		yield return new WaitForSeconds(seconds);

		GameInformation.countAds++;

		if (GameInformation.countAds >= 3)
		{
			GameInformation.countAds = 0;
			showIntertitialAd();
		}
			
		Application.LoadLevel(Application.loadedLevel);	
			
		yield return true;
	}
		
	/// <summary>
	/// Shows the loaded ad, then loads another so the next call has one ready.
	/// </summary>
	public void showIntertitialAd()
	{
		StartAppWrapper.showAd();
		StartAppWrapper.loadAd();
	}
}
