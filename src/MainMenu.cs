/*
 * Runs the main menu scene as a state machine drawn with Unity's immediate-mode GUI. The integer
 * field state picks which screen OnGUI draws on each pass. Button handlers only change state, or
 * call LoadSaveData and the ad, survey, analytics and Facebook SDKs, so a new screen appears on
 * the next GUI pass. Start chooses the first screen from a PlayerPrefs first-login flag and from
 * GameInformation.menuBackShop, scales the skins' fonts to the screen height, and sets ice
 * friction from the owned items. Update polls the ad and survey status strings held in the static
 * GameInformation, pays out coins when a reward finishes, and switches to the reward screen.
 * Layout is written as fractions of the screen size, so it stretches with resolution rather than
 * using fixed pixels.
 */
using UnityEngine;
using Facebook;
using System;
using System.Text.RegularExpressions;
using UnityEngine.Advertisements;

/// <summary>
/// Unity calls Start once, Update every frame and OnGUI on every GUI event. Player data such as
/// coins, purchases, language and level progress lives in the static GameInformation. This instance
/// keeps only the navigation fields below and the text buffer for the nickname.
/// </summary>
public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// Screen codes read by OnGUI: 1 language, 2 player, 3 main menu, 4 and 41 the two level pages,
	/// 5 shop, 51 purchase detail, 52 not-enough-coins prompt, 6 options, 7 credits, 8 free coins,
	/// 81 and 82 reward received, 811 and 821 reward error, 9 leaderboards, 91 nickname entry, 92
	/// nickname error, and 11 and 21 the language and player screens opened from options.
	/// </summary>
	public int state = 1;
	/// <summary>
	/// Page of the shop's items category. 0 is the page of four cards for items 0 to 3, and 1 is
	/// the page that shows item 4. Either arrow flips between the two.
	/// </summary>
	public int _stateShop;
	/// <summary>
	/// Index of the item or upgrade whose card was clicked. ShopDescription reads it together with
	/// _stateShopCategory to pick which arrays it indexes, so both fields must be set before state
	/// becomes 51.
	/// </summary>
	public int _stateShopId;
	/// <summary>
	/// List shown on the worldwide leaderboard tab: 0 selects GameInformation.playerScoreScore and
	/// 1 selects playerScoreCoins.
	/// </summary>
	public int _stateLeaderMenu;
	/// <summary>
	/// One-based leaderboard page of six rows. The arrows wrap it within 1 to 4, so at most 24
	/// entries can be paged through.
	/// </summary>
	private int _stateLeaderPage = 1;
	/// <summary>
	/// Shop category: 0 draws ShopMenuItem, 1 ShopMenuUpgrade and 2 ShopMenuConsumable. It also
	/// tells ShopDescription whether _stateShopId is an item or an upgrade index.
	/// </summary>
	private int _stateShopCategory;
	/// <summary>
	/// Leaderboard tab: 0 is worldwide and 1 is Facebook. The tab buttons reset the page and list
	/// along with it.
	/// </summary>
	private int _stateLeaderWorldOrFB;

	/// <summary>
	/// Looked up by name in Update until found, then kept. The Leaderboards login button calls
	/// FBlogin on its InitializeFacebook component.
	/// </summary>
	GameObject facebookObjectTarget;

	/// <summary>
	/// AdColony zone that Update checks for a rewarded video on every frame. It is a public field,
	/// so it can be set in the Inspector.
	/// </summary>
	public string zoneIDAdColony;

	/// <summary>
	/// Localized text tables indexed by GameInformation.language, where the language buttons store
	/// 0 for English, 1 for Portuguese and 2 for Spanish.
	/// </summary>
	public Strings strings = new Strings ();
	/// <summary>
	/// Every write of player data from this menu goes through this object: language, sex, nickname,
	/// current level, purchases and coin rewards.
	/// </summary>
	public LoadSaveData loadSaveData = new LoadSaveData();

	/// <summary>
	/// Shared 2D physics material whose friction is changed at runtime, in Start and on buying item
	/// 1.
	/// </summary>
	public PhysicsMaterial2D iceMaterial;
	public Texture2D leaderboardsTexture, blackTransparency;
	public Texture2D uiCoin, uiCoinBar, goldCoin;
	public Texture2D greenSquare, darkSquare, locked;
	public Texture2D starEmpty, star;
	public Texture2D arrowLeft, arrowRight;
	public Texture2D item1, item2, item3, item4, item5;
	public Texture2D upgrade1, upgrade2, upgrade3, upgrade4;
	public Texture2D consumable1;
	public GUISkin mainMenu;
	public GUISkin blueMenu, pinkMenu, coinBar, disableButton;
	public GUISkin blueLevelSelect, pinkLevelSelect, darkLevelSelect;
	public GUISkin shopblueMenu, shoppinkMenu, shopdisableButton, shopTitleMid, shopDescription;

	/// <summary>
	/// Keeps the nickname text between GUI passes. GUI.TextField only returns the edited text, so
	/// the field has to be fed its previous value each pass.
	/// </summary>
	private string nameNickname = string.Empty;
	/// <summary>
	/// Set in Start to 0.7 for screens shorter than 350 pixels, otherwise 1. In this class it is
	/// only written to the log.
	/// </summary>
	private float ratioSize = 1f;

	void Start()
	{
		// PlayerPrefs.GetString returns an empty string for a missing key, so a fresh install
		// takes the first branch: defaults are written and the language screen (state 1) opens. A
		// returning player goes straight to the main menu (state 3).
		string firstLogin = PlayerPrefs.GetString ("_firstLogin");
		if (firstLogin != "True") {
			loadSaveData.setDefaultValues();
			state = 1;
		} else {
			state = 3;
		}

		// The flag is read a second time, so any value setDefaultValues stored under the key
		// counts here. Saved values are loaded only when the flag reads "True" at this point.
		firstLogin = PlayerPrefs.GetString("_firstLogin");
		if(firstLogin=="True") {
			loadSaveData.loadAllValues();
		}

		// Screens shorter than 350 pixels get the smaller ratio. For example, a 320-pixel-high
		// screen gives 0.7 and a 720-pixel one gives 1.
		if (Screen.height < 350) {
			ratioSize = 0.7f;
		} else {
			ratioSize = 1f;
		}
		
		Debug.Log("MainMenu - RatioSize atual: "+ratioSize);
		Debug.Log("MainMenu - Screen.height atual: "+Screen.height);

		// Font sizes are integer fractions of the screen height, set once per scene load, so a
		// later change of resolution is not picked up. At 720 pixels high, main buttons get 720/27
		// = 26, most buttons and labels 720/30 = 24, and box titles 720/25 = 28.
		mainMenu.button.fontSize = Screen.height / 27;

		blueMenu.box.fontSize = Screen.height / 25;
		blueMenu.button.fontSize = Screen.height / 30;
		blueMenu.label.fontSize = Screen.height / 30;
		blueMenu.textField.fontSize = Screen.height / 30;
		pinkMenu.textField.fontSize = Screen.height / 30;
		pinkMenu.label.fontSize = Screen.height / 30;

		pinkMenu.box.fontSize = Screen.height / 25;
		pinkMenu.button.fontSize = Screen.height / 30;
		disableButton.button.fontSize = Screen.height / 30;
		coinBar.label.fontSize = Screen.height / 35;
		// FindStyle looks up a custom style by name in the skin. The same names, such as
		// "LightButton", "ButtonMid" and "ButtonMidBig", are passed as the style argument of
		// GUI.Button calls further down.
		blueMenu.FindStyle("LightButton").fontSize = Screen.height / 30;
		pinkMenu.FindStyle("LightButton").fontSize = Screen.height / 30;
		
		mainMenu.label.fontSize = Screen.height / 20;
		mainMenu.FindStyle("ButtonLeft").fontSize = Screen.height / 30;
		// The blinking and plain versions of the middle button share a size, so the free-coins
		// button keeps its size as it alternates between the two styles every second.
		mainMenu.FindStyle("ButtonMid").fontSize = Screen.height / 30 + 1;
		mainMenu.FindStyle("ButtonMidBlink").fontSize = Screen.height / 30 + 1;
		mainMenu.FindStyle("ButtonMidBig").fontSize = Screen.height / 25 + 1;
		// Integer arithmetic runs from left to right. At 1280 pixels wide it gives 6400/7 = 914,
		// then 914/30 = 30, then 30/2 = 15 pixels, which is half the tamX/30 gap between shop
		// cards when tamX is five sevenths of the width.
		mainMenu.FindStyle("ButtonLeft").padding.left = Screen.width*5/7/30/2;
		mainMenu.FindStyle("MenuCredits").fontSize = Screen.height / 33;

		shopblueMenu.box.fontSize = Screen.height / 25;
		shoppinkMenu.box.fontSize = Screen.height / 25;
		shopblueMenu.label.fontSize = Screen.height / 25;
		shoppinkMenu.label.fontSize = Screen.height / 25;
		shopblueMenu.FindStyle("UpgradeQtd").fontSize = Screen.height / 30;
		shoppinkMenu.FindStyle("UpgradeQtd").fontSize = Screen.height / 30;
		shopdisableButton.label.fontSize = Screen.height / 25;
		shopDescription.label.fontSize = Screen.height / 25;
		shopblueMenu.button.fontSize = Screen.height / 30;
		shoppinkMenu.button.fontSize = Screen.height / 30;
		shopdisableButton.button.fontSize = Screen.height / 30;
		shopTitleMid.label.fontSize = Screen.height / 32;
		// Negative padding of the same half gap plus one pixel lets the card titles spread past
		// the card edges into the gaps on both sides.
		shopTitleMid.label.padding.left = -Screen.width*5/7/30/2-1;
		shopTitleMid.label.padding.right = -Screen.width*5/7/30/2-1;

		// Level numbers on the grid buttons use the largest button text: 720/22 = 32 at 720 pixels
		// high.
		blueLevelSelect.button.fontSize = Screen.height / 22;
		pinkLevelSelect.button.fontSize = Screen.height / 22;
		darkLevelSelect.button.fontSize = Screen.height / 22;

		// Item 1 being owned lowers ice slipperiness, and it has to be reapplied every time the
		// menu scene loads. Buying the item in the shop sets the same friction at once.
		if(GameInformation.itemBought[1]==1) {
			iceMaterial.friction = 0.4f;
		} else {
			iceMaterial.friction = 0;
		}

		// Set outside this class to ask the menu to reopen a given screen after a scene returns
		// here: 1 for the shop, 2 for free coins and 3 for leaderboards. It is reset to 0 so the
		// request is honored once, and it overrides the screen chosen from the first-login flag.
		if(GameInformation.menuBackShop==1) {
			state = 5;
			GameInformation.menuBackShop=0;
		} else if(GameInformation.menuBackShop==2) {
			state = 8;
			GameInformation.menuBackShop=0;
		} else if(GameInformation.menuBackShop==3) {
			state = 9;
			GameInformation.menuBackShop=0;
		}

		// The survey overlay is hidden on entering the menu, and the device is kept from dimming
		// or sleeping while the menu runs.
		Pollfish.HidePollfish();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Update () {
	
		// GameObject.Find is repeated on every frame until the object exists, then the cached
		// reference is used without searching again.
		if (facebookObjectTarget == null)
		{
			facebookObjectTarget = GameObject.Find("InitializeFacebook");
		}

		// The leaderboard needs a nickname. Entering state 9 without one sends the player to
		// nickname entry (91). Because this runs in Update, it also catches state 9 set by Start
		// from menuBackShop.
		if (state == 9 && GameInformation.playerNickname == string.Empty) {
			state = 91;
		}

		//****************** UNITY
		if(GameInformation.adUnityStatus == "Finished") {
			state = 81;
			loadSaveData.addCoinsTotal(300);
			GameInformation.adUnityStatus = string.Empty;
			GameInformation.adsWithReward++;
			loadSaveData.saveAdsWithReward();
		} else if(Advertisement.isReady("rewardedVideoZone")) {
			GameInformation.adUnityStatus = "VideoReceived";
		}

		//****************** POLLFISH
		if (GameInformation.pollfishStatus == "SurveyCompleted") {
			state = 82;
			loadSaveData.addCoinsTotal(750);
			GameInformation.pollfishStatus = string.Empty;
			GameInformation.adsWithReward++;
			loadSaveData.saveAdsWithReward();
		}

		//****************** ADCOLONY
		if (GameInformation.adColonyStatus == "VideoCompleted") {
			state = 81;
			loadSaveData.addCoinsTotal(300);
			GameInformation.adColonyStatus = string.Empty;
			GameInformation.adsWithReward++;
			loadSaveData.saveAdsWithReward();
		} else if (AdColony.IsV4VCAvailable(zoneIDAdColony)) {
			GameInformation.adColonyStatus = "VideoReceived";
		}
	}

	/// <summary>
	/// OnGUI can run several times per frame, once for each layout, repaint and input event, and
	/// each pass redraws the current screen from scratch. The checks are separate ifs, so a state
	/// set by a button in one block can draw a later block in the same pass. For example, the
	/// leaderboard button in Menu sets 9, and Leaderboards is then drawn at once.
	/// </summary>
	void OnGUI()
	{
		if (state == 1) {
			SelectLanguage();
		}

		if (state == 2) {
			SelectPlayer();
		}

		if (state == 3) {
			Menu();
		}

		// Both level pages go to the same method, which reads state to decide whether the grid
		// starts at level 0 or level 10.
		if(state==4 || state==41) {
			SelectLevel();
		}

		if(state==5) {
			Shop();
		}

		if(state==51) {
			ShopDescription();
		}

		if(state==52) {
			askFreeCoins();
		}

		if (state == 6) {
			OptionsMenu();
		}

		if (state == 7) {
			Credits();
		}

		// The free-coins screen is not drawn while a survey or video is reported open, so its
		// buttons cannot be clicked behind the overlay. The state stays 8, and the screen comes
		// back once the open status changes.
		if (state == 8 && GameInformation.pollfishOpenStatus != "SurveyOpened" && GameInformation.adColonyOpenStatus != "VideoOpened") {
			FreeCoinsMenu();
		}

		if (state == 9) {
			Leaderboards();
		}

		if (state == 91) {
			setNickname();
		}

		if (state == 92) {
			errorNickname();
		}

		// Both reward states share one screen that picks its message from state. The error states
		// 811 and 821 do the same below.
		if (state == 82 || state == 81) {
			CompletedEventGold();
		}

		if (state == 821 || state == 811) {
			ErrorEarnCoin();
		}

		//OPTIONS MENU
		if (state == 11) {
			SelectLanguageOptions();
		}
		
		if (state == 21) {
			SelectPlayerOptions();
		}
	}

	//**********************************************************************************************
	//****************************************selectPlayerName**************************************
	public void setNickname() {
		// Screen sizes are ints, so each division rounds down before it becomes a float. At
		// 1280×720 the box is 640×360 at (320, 180), centered on the screen.
		float posX = Screen.width / 4;
		float posY = Screen.height / 4;
		float tamX = Screen.width / 2;
		float tamY = Screen.height / 2;

		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		
		GUI.Box (new Rect (posX, posY, tamX, tamY), strings.enterNickname [GameInformation.language] );

		// The field accepts at most 15 characters. The Regex then strips every character other
		// than ASCII letters and digits on each pass, so spaces and symbols vanish as soon as they
		// are typed or pasted.
		nameNickname = GUI.TextField (new Rect (posX + tamX / 20f, posY + tamY / 6f, tamX - tamX / 20f * 2, tamY / 4f), nameNickname, 15);
		nameNickname = Regex.Replace (nameNickname, "[^a-zA-Z0-9]", string.Empty);

		GUI.Label (new Rect (posX + tamX / 20f, posY + tamY / 6f + tamY / 4f, tamX - tamX / 20f * 2, tamY / 5f), strings.nicknameAllowedChars [GameInformation.language]);

		// Two buttons share a row with three margins of tamX/20. At tamX 640 the margin is 32 and
		// each button is (640 - 96)/2 = 272 wide.
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 3f + tamY / 4f, (tamX - tamX / 20f * 3) / 2, tamY / 4f), strings.clean[GameInformation.language])) {
			nameNickname = string.Empty;
		}

		// Its x is the left margin, plus one button width, plus a second margin, which places it
		// flush in the right half.
		if (GUI.Button (new Rect (posX + (tamX - tamX / 20f * 3) / 2 + tamX / 20f*2, posY + tamY / 3f + tamY / 4f, (tamX - tamX / 20f * 3) / 2, tamY / 4f), strings.continueGame [GameInformation.language])) {
			// The check runs on the filtered text, so "ab_c!" counts as 3 characters and fails. A
			// short name goes to the error screen (92), which returns here with the buffer
			// untouched. A valid name is stored, saved, and leads to the main menu, not to the
			// leaderboard.
			if(nameNickname.Length<5) {
				state=92;
			} else {
				GameInformation.playerNickname = nameNickname;
				loadSaveData.savePlayerNickname();
				state=3;
			}
		}
	}
	//**********************************************************************************************
	//***************************************errorNickname******************************************
	public void errorNickname() {
		float posX = Screen.width / 4;
		float posY = Screen.height / 3;
		float tamX = Screen.width / 2;
		float tamY = Screen.height / 3;
		
		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		
		GUI.Box (new Rect (posX, posY, tamX, tamY), strings.error [GameInformation.language] + "- 3");
		GUI.Label (new Rect (posX + tamX / 20f, posY + tamY / 4f, tamX - tamX / 20f * 2, tamY / 4f), strings.nameMinDigits[GameInformation.language]);
		// The button is half the inner width, and its x adds a quarter of the inner width, which
		// centers it in the box.
		if (GUI.Button (new Rect (posX + tamX / 20f + (tamX - tamX / 20f * 2) / 2 / 2, posY + tamY / 3f + tamY / 4f, (tamX - tamX / 20f * 2) / 2, tamY / 4f), strings.continueGame [GameInformation.language])) {
			// Returning to state 91 redraws the entry screen with nameNickname as it was, so the
			// player can extend the rejected name rather than retype it.
			state = 91;
		}
	}
	//**********************************************************************************************
	//****************************************SelectLanguage**************************************
	public void SelectLanguage() {
		float posX = Screen.width / 4;
		float posY = Screen.height / 4;
		float tamX = Screen.width / 2;
		float tamY = Screen.height / 2;
		
		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		
		GUI.Box (new Rect (posX, posY, tamX, tamY), strings.selectLanguage [GameInformation.language] );
		
		// The language names are fixed strings, not taken from strings, so they can be read before
		// any language is chosen. Each choice saves its index and goes straight to the main menu.
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 5f, tamX - tamX / 20f * 2, tamY / 5f), "English")) {
			loadSaveData.setLanguage(0);
			state = 3;
		}
		
		// The rows are spaced by tamY/5 plus a tamY/20 gap for each row above. The third button's
		// y is tamY/5*3 + tamY/20*2.
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 5f * 2 + tamY / 20f, tamX - tamX / 20f * 2, tamY / 5f), "Portugues")) {
			loadSaveData.setLanguage(1);
			state = 3;
		}
		
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 5f * 3 + tamY / 20f * 2, tamX - tamX / 20f * 2, tamY / 5f), "Espanol")) {
			loadSaveData.setLanguage(2);
			state = 3;
		}
	}
	//**********************************************************************************************









	//**********************************************************************************************
	//***************************************SelectPlayer******************************************
	public void SelectPlayer() {
		float posX = Screen.width / 4;
		float posY = Screen.height / 3;
		float tamX = Screen.width / 2;
		float tamY = Screen.height / 3;
		
		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		
		GUI.Box (new Rect (posX, posY, tamX, tamY), strings.selectPlayer [GameInformation.language] );
		
		// "<<" saves sex 0 and ">>" saves 1. Every screen chooses the blue skins for 0 and the
		// pink skins for any other value.
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 3f, (tamX - tamX / 20f * 3) / 2, tamY / 3f), "<<")) {
			loadSaveData.setSex(0);
			state = 3;
		}
		
		if (GUI.Button (new Rect (posX + (tamX - tamX / 20f * 3) / 2 + tamX / 20f*2, posY + tamY / 3f, (tamX - tamX / 20f * 3) / 2, tamY / 3f), ">>")) {
			loadSaveData.setSex(1);
			state = 3;
		}
	}
	//**********************************************************************************************
	
	
	//**********************************************************************************************
	//*******************************************Menu***********************************************
	public void Menu() {
		float posX = Screen.width / 4;
		float posY = Screen.height / 6;
		float tamX = Screen.width / 2;
		// Integer division comes first: at 720 pixels high, 720/5*3 = 144*3 = 432.
		float tamY = Screen.height / 5 * 3;

		// The coin bar, free-coins button and leaderboard button are drawn before the main box.
		// Each helper changes GUI.skin, so the skin is chosen again right after them.
		showCoinBar ();
		showFreeCoinsButton ();
		showLeaderboardButton ();

		if (GameInformation.sex == 0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
	
		GUI.Box (new Rect (posX, posY, tamX, tamY), strings.gameName [GameInformation.language]);

		// Only the start button uses the main menu skin. The skin is switched back before the
		// remaining buttons.
		GUI.skin = mainMenu;
		
		if (GUI.Button(new Rect(posX + tamX / 20f, posY + tamY / 7f, tamX - tamX / 20f * 2, tamY / 6f), strings.startGame [GameInformation.language])) {
			// Loads the scene stored in GameInformation.currentLevel, the level picked most
			// recently on the level-select screen.
			Application.LoadLevel(GameInformation.currentLevel);
		}
		
		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}

		if (GUI.Button(new Rect(posX + tamX / 20f, posY + tamY / 7f + tamY / 6f + tamY / 40f, tamX - tamX / 20f * 2, tamY / 7f), strings.selectLevel[GameInformation.language])) {
			state = 4;
		}

		// Time.time % 2 < 1 holds for the first second of every two, so the shop button alternates
		// between the "LightButton" style and the plain style. It only blinks while the player has
		// coins and has bought neither upgrade 1 nor upgrade 2.
		if (Time.time % 2 <1 && GameInformation.coinsTotal > 0 && GameInformation.upgradeBought[1] <= 0 && GameInformation.upgradeBought[2] <= 0) {
			if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 7f + tamY / 6f + tamY / 7f + tamY / 40f + tamY / 50f, tamX - tamX / 20f * 2, tamY / 7f), strings.shop [GameInformation.language], "LightButton")) {
				state = 5;
				// Both variants of the button log the same analytics event with the current coin
				// total, so the blinking does not change what is recorded.
				GA.API.Design.NewEvent("Shop:"+Application.loadedLevelName + ":coins", GameInformation.coinsTotal);	
			}
		} else {
			if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 7f + tamY / 6f + tamY / 7f + tamY / 40f + tamY / 50f, tamX - tamX / 20f * 2, tamY / 7f), strings.shop [GameInformation.language])) {
				state = 5;
				GA.API.Design.NewEvent("Shop:"+Application.loadedLevelName + ":coins", GameInformation.coinsTotal);	
			}
		}
		
		// Leaderboards may be swapped for nickname entry by Update on the next frame when no
		// nickname is stored.
		if (GUI.Button(new Rect(posX + tamX / 20f, posY + tamY / 7f + tamY / 6f + tamY / 7f + tamY / 7f + tamY / 40f + tamY / 50f * 2, tamX - tamX / 20f * 2, tamY / 7f), strings.leaderboards[GameInformation.language])) {
			state = 9;
		}

		if (GUI.Button(new Rect(posX + tamX / 20f, posY + tamY / 7f + tamY / 6f + tamY / 7f*3 + tamY / 40f + tamY / 50f*3, (tamX - tamX / 20f * 3) / 2, tamY / 7f), strings.options[GameInformation.language])) {
			state = 6;
		}
		
		if (GUI.Button(new Rect(posX + tamX / 20f*2 + (tamX - tamX / 20f * 3) / 2, posY + tamY / 7f + tamY / 6f + tamY / 7f*3 + tamY / 40f + tamY / 50f*3, (tamX - tamX / 20f * 3) / 2, tamY / 7f), strings.credits[GameInformation.language])) {
			state = 7;
		}
	}
	//**********************************************************************************************
	
	
	//**********************************************************************************************
	//***************************************SelectLevel********************************************
	public void SelectLevel() {
		// Draws one page of ten level cells in two rows of five, with a back button and two page
		// arrows. Each cell is a numbered button with a row of three stars, or a lock icon when
		// the level is locked.
		float tamX, tamY, posX, posY;
		int i = 0;
		
		// The int result is stored as a float, so the divisions in the cell formulas below are
		// float divisions. For example, 1280 wide gives tamX 914 and tamX/10 = 91.4.
		tamX = Screen.width * 5 / 7;
		tamY = Screen.height * 5 / 7;
		posX = Screen.width / 7;
		posY = Screen.height / 7;

		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		
		GUI.Box (new Rect (posX, posY, tamX, tamY), strings.selectLevel [GameInformation.language] );

		if (GameInformation.sex==0) {
			GUI.skin = blueLevelSelect;
		} else {
			GUI.skin = pinkLevelSelect;
		}
		
		// Page 4 starts at level 0 and page 41 at level 10. The local i then walks through ten
		// consecutive level indices.
		if (state == 4) {
			i = 0;
		} 
		if (state == 41) {
			i = 10;
		}
		// Level 0 is always open. Any other cell unlocks when levelComplete of the level before it
		// is 1, so the first cell of page 41 checks levelComplete[9].
		if (i == 0) {
			// Cell width w = (tamX - 2·tamX/10 - 4·tamX/30)/5. With tamX 914 that is (914 - 182.8
			// - 121.9)/5 ≈ 121.9. Row height is half of what is left of tamY after the title band
			// tamY/7, the back button tamY/6, three tamY/30 gaps and two star rows of w/3 each.
			if (GUI.Button (new Rect (posX + tamX / 10, posY + tamY / 7, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ())) {
				// The chosen index is saved as the current level before loading, so Menu's start
				// button resumes this level later.
				loadSaveData.saveCurrentLevel(i);
				Application.LoadLevel(GameInformation.levelName[i]);
			}
			// The star row starts at the button's bottom edge, at posY + tamY/7 plus the row
			// height, and uses the cell width so each star is w/3 square.
			showStarLevel(i, posX + tamX / 10, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		} else if (GameInformation.levelComplete [i - 1] == 1) {
			if (GUI.Button (new Rect (posX + tamX / 10, posY + tamY / 7, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ())) {
				loadSaveData.saveCurrentLevel(i);
				Application.LoadLevel(GameInformation.levelName[i]);
			}
			showStarLevel(i, posX + tamX / 10, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		} else {
			// A locked cell is drawn with the dark skin. Its GUI.Button result is ignored, so a
			// click does nothing, and a lock icon replaces the stars.
			GUI.skin = darkLevelSelect;
			GUI.Button (new Rect (posX + tamX / 10, posY + tamY / 7, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ());
			showLockLevel(i, posX + tamX / 10, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		}
		i++;
		if (GameInformation.levelComplete [i - 1] == 1) {
			// Each later column moves right by one cell width plus one tamX/30 gap. Column k has x
			// = posX + tamX/10 + (w + tamX/30)·k.
			if (GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 + tamX / 30, posY + tamY / 7, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ())) {
				loadSaveData.saveCurrentLevel(i);
				Application.LoadLevel(GameInformation.levelName[i]);
			}
			showStarLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 + tamX / 30, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		} else {
			GUI.skin = darkLevelSelect;
			GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 + tamX / 30, posY + tamY / 7, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ());
			showLockLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 + tamX / 30, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2,  (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		}
		i++;
		if (GameInformation.levelComplete [i - 1] == 1) {
			if (GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 2 + tamX / 30 * 2, posY + tamY / 7, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ())) {
				loadSaveData.saveCurrentLevel(i);
				Application.LoadLevel(GameInformation.levelName[i]);
			}
			showStarLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 2 + tamX / 30 * 2, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		} else {
			GUI.skin = darkLevelSelect;
			GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 2 + tamX / 30 * 2, posY + tamY / 7, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ());
			showLockLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 2 + tamX / 30 * 2, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2,  (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		}
		i++;
		if (GameInformation.levelComplete [i - 1] == 1) {
			if (GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 3 + tamX / 30 * 3, posY + tamY / 7, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ())) {
				loadSaveData.saveCurrentLevel(i);
				Application.LoadLevel(GameInformation.levelName[i]);
			}
			showStarLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 3 + tamX / 30 * 3, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		} else {
			GUI.skin = darkLevelSelect;
			GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 3 + tamX / 30 * 3, posY + tamY / 7, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ());
			showLockLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 3 + tamX / 30 * 3, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2,  (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		}
		i++;
		if (GameInformation.levelComplete [i - 1] == 1) {
			if (GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 4 + tamX / 30 * 4, posY + tamY / 7, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ())) {
				loadSaveData.saveCurrentLevel(i);
				Application.LoadLevel(GameInformation.levelName[i]);
			}
			showStarLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 4 + tamX / 30 * 4, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		} else {
			GUI.skin = darkLevelSelect;
			GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 4 + tamX / 30 * 4, posY + tamY / 7, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ());
			showLockLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 4 + tamX / 30 * 4, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2,  (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		}
		i++;
		if (GameInformation.levelComplete [i - 1] == 1) {
			// The second row starts below the first row's button and star row. Its y adds the row
			// height, w/3 for the stars and a tamY/30 gap.
			if (GUI.Button (new Rect (posX + tamX / 10, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ())) {
				loadSaveData.saveCurrentLevel(i);
				Application.LoadLevel(GameInformation.levelName[i]);
			}
			// The star row for the second row uses the full expression, not half of it: two row
			// heights plus w/3 plus tamY/30, which is the bottom edge of the second-row button.
			showStarLevel(i, posX + tamX / 10, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		} else {
			GUI.skin = darkLevelSelect;
			GUI.Button (new Rect (posX + tamX / 10, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ());
			showLockLevel(i, posX + tamX / 10, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30,  (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		}
		i++;
		if (GameInformation.levelComplete [i - 1] == 1) {
			if (GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 + tamX / 30, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ())) {
				loadSaveData.saveCurrentLevel(i);
				Application.LoadLevel(GameInformation.levelName[i]);
			}
			showStarLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 + tamX / 30, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		} else {
			GUI.skin = darkLevelSelect;
			GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 + tamX / 30, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ());
			showLockLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 + tamX / 30, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30,  (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		}
		i++;
		if (GameInformation.levelComplete [i - 1] == 1) {
			if (GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 2 + tamX / 30 * 2, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ())) {
				loadSaveData.saveCurrentLevel(i);
				Application.LoadLevel(GameInformation.levelName[i]);
			}
			showStarLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 2 + tamX / 30 * 2, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		} else {
			GUI.skin = darkLevelSelect;
			GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 2 + tamX / 30 * 2, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ());
			showLockLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 2 + tamX / 30 * 2, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30,  (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		}
		i++;
		if (GameInformation.levelComplete [i - 1] == 1) {
			if (GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 3 + tamX / 30 * 3, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ())) {
				loadSaveData.saveCurrentLevel(i);
				Application.LoadLevel(GameInformation.levelName[i]);
			}
			showStarLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 3 + tamX / 30 * 3, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		} else {
			GUI.skin = darkLevelSelect;
			GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 3 + tamX / 30 * 3, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ());
			showLockLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 3 + tamX / 30 * 3, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30,  (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		}
		i++;
		if (GameInformation.levelComplete [i - 1] == 1) {
			if (GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 4 + tamX / 30 * 4, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ())) {
				loadSaveData.saveCurrentLevel(i);
				Application.LoadLevel(GameInformation.levelName[i]);
			}
			showStarLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 4 + tamX / 30 * 4, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		} else {
			GUI.skin = darkLevelSelect;
			GUI.Button (new Rect (posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 4 + tamX / 30 * 4, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30, (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5, (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) / 2), i.ToString ());
			showLockLevel(i, posX + tamX / 10 + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 * 4 + tamX / 30 * 4, posY + tamY / 7 + (tamY - tamY / 7 - tamY / 6 - tamY / 30 * 3 - (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 * 2) + (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5 / 3 + tamY / 30,  (tamX - tamX / 10 * 2 - tamX / 30 * 4) / 5);
		}

		// The back button takes the menu skin and the arrows take the level-select skin, so the
		// skin is switched twice after the grid.
		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}

		if (GUI.Button (new Rect (posX + tamX / 4, posY + tamY - tamY / 30 - tamY / 6, tamX - tamX / 4 * 2, tamY / 6), strings.back [GameInformation.language])) {
			state = 3;
		}

		if (GameInformation.sex==0) {
			GUI.skin = blueLevelSelect;
		} else {
			GUI.skin = pinkLevelSelect;
		}

		// With only two pages, both arrows do the same thing: each flips between state 4 and 41.
		if (GUI.Button (new Rect (posX - tamX / 12 / 2, posY + tamY / 2 - tamX / 12 / 2, tamX / 12, tamX / 12), arrowLeft)) {
			if (state == 4) {
				state = 41;
			} else {
				state = 4;
			}
		}

		if (GUI.Button (new Rect (posX + tamX - tamX / 12 / 2, posY + tamY / 2 - tamX / 12 / 2, tamX / 12, tamX / 12), arrowRight)) {
			if (state == 4) {
				state = 41;
			} else {
				state = 4;
			}
		}
	}
	//**********************************************************************************************

	public void showStarLevel (int i, float posX, float posY, float tamX) {
		if (GameInformation.levelComplete [i] == 1) {
			GUI.DrawTexture (new Rect (posX, posY, tamX / 3, tamX / 3), star);
		} else {
			GUI.DrawTexture (new Rect (posX, posY, tamX / 3, tamX / 3), starEmpty);
		}
		if (GameInformation.levelCollectedAllCoins [i] == 1) {
			GUI.DrawTexture (new Rect (posX + tamX / 3, posY, tamX / 3, tamX / 3), star);
		} else {
			GUI.DrawTexture (new Rect (posX + tamX / 3, posY, tamX / 3, tamX / 3), starEmpty);
		}
		if (GameInformation.levelOnTime [i] == 1) {
			GUI.DrawTexture (new Rect (posX + tamX / 3 * 2, posY, tamX / 3, tamX / 3), star);
		} else {
			GUI.DrawTexture (new Rect (posX + tamX / 3 * 2, posY, tamX / 3, tamX / 3), starEmpty);
		}
	}

	/// <summary>
	/// Centers the lock icon in the middle third of the cell width, nudged down by a tenth of its
	/// own size.
	/// </summary>
	public void showLockLevel (int i, float posX, float posY, float tamX) {
		GUI.DrawTexture (new Rect (posX + tamX / 3, posY + tamX / 3 / 10, tamX / 3, tamX / 3), locked);
	}

	//**********************************************************************************************
	//********************************************Shop**********************************************
	public void Shop() {
		// The coin bar is drawn first, so it sits under the shop box that is drawn afterwards in
		// the same pass.
		showCoinBar ();

		float posX = Screen.width / 7;
		float posY = Screen.height / 7;
		float tamX = Screen.width * 5 / 7;
		float tamY = Screen.height * 5 / 7;

		if (GameInformation.sex==0) {
			GUI.skin = shopblueMenu;
		} else {
			GUI.skin = shoppinkMenu;
		}

		// Only one category's contents are drawn. The tab buttons below are drawn after them, so
		// they sit on top of the category box.
		if (_stateShopCategory == 0) {
			ShopMenuItem (posX, posY, tamX, tamY);
		} 
		
		if (_stateShopCategory == 1) {
			ShopMenuUpgrade (posX, posY, tamX, tamY);
		} 
		
		if (_stateShopCategory == 2) {
			ShopMenuConsumable (posX, posY, tamX, tamY);
		} 
		
		
		// Three tabs share a row: each is (tamX - 2·tamX/20 - 2·tamX/30)/3 wide, and they are
		// separated by tamX/30.
		if (GUI.Button (new Rect (posX + tamX / 20, posY + tamY / 30 + tamY / 10, (tamX - tamX / 20 * 2 - tamX / 30 * 2) / 3, tamY / 6), strings.items [GameInformation.language])) {
			_stateShopCategory = 0;
		}
		if (GUI.Button (new Rect (posX + tamX / 20 + tamX / 30 + (tamX - tamX / 20 * 2 - tamX / 30 * 2) / 3, posY + tamY / 30 + tamY / 10, (tamX - tamX / 20 * 2 - tamX / 30 * 2) / 3, tamY / 6), strings.upgrades [GameInformation.language])) {
			_stateShopCategory = 1;
		}

		// The consumables tab is drawn with the disabled skin, and its click handler is empty, so
		// the category cannot be chosen from here.
		GUI.skin = shopdisableButton;

		if (GUI.Button (new Rect (posX + tamX / 20 + tamX / 30 * 2 + (tamX - tamX / 20 * 2 - tamX / 30 * 2) / 3 * 2, posY + tamY / 30 + tamY / 10, (tamX - tamX / 20 * 2 - tamX / 30 * 2) / 3, tamY / 6), strings.consumables [GameInformation.language])) {
		}

		if (GameInformation.sex==0) {
			GUI.skin = shopblueMenu;
		} else {
			GUI.skin = shoppinkMenu;
		}
		
		// _stateShopCategory and _stateShop are fields, so reopening the shop shows the tab and
		// page that were open when it was left.
		if (GUI.Button (new Rect (posX + tamX / 4, posY + tamY - tamY / 30 - tamY / 6, tamX - tamX / 4 * 2, tamY / 6), strings.back [GameInformation.language])) {
			state = 3;
		}
	}
	
	/// <summary>
	/// Draws four item cards in a row, or the second page with item 4. Each card has a picture
	/// button, a title label and, when the item can be bought, a coin icon with its price. A click
	/// opens the purchase detail (state 51) with _stateShopId set to the card's item index.
	/// </summary>
	public void ShopMenuItem(float posX, float posY, float tamX, float tamY) {
		string tit = strings.shop [GameInformation.language] + " - " + strings.items [GameInformation.language];
		GUI.Box (new Rect (posX, posY, tamX, tamY), tit);
		// Card width c = (tamX - 2·tamX/10 - 3·tamX/30)/4. Card k's x is posX + tamX/10 + (c +
		// tamX/30)·k, and its picture is tamY/7*2 tall, starting below the tabs.
		if (_stateShop == 0) {
			// An owned item switches to the disabled skin before its button is drawn, because
			// GUI.Button uses whichever skin is current. The price is then left out.
			if (GameInformation.itemBought [0] == 1) {
				GUI.skin = shopdisableButton;
			} else {
				GUI.DrawTexture (new Rect (posX + tamX / 10, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, tamY / 12, tamY / 12), uiCoin);
				GUI.Label (new Rect (posX + tamX / 10 + tamY / 12, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 - tamY / 12, tamY / 12), GameInformation.itemPrice [0].ToString ());
			}

			if (GUI.Button (new Rect (posX + tamX / 10, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 7 * 2), item1)) {
				// Clicks on owned items are ignored, so the detail screen only opens for items
				// that can still be bought.
				if(GameInformation.itemBought [0] == 0) {
					_stateShopId = 0;
					state = 51;
				}
			}

			// The title uses shopTitleMid, whose negative padding from Start lets a long name
			// spread into the gaps beside the card.
			GUI.skin = shopTitleMid;
			GUI.Label (new Rect (posX + tamX / 10, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 13), strings.itemName [0, GameInformation.language]);
			
			// The skin is restored for every card, since the card before may have left the
			// disabled or title skin in place.
			if (GameInformation.sex==0) {
				GUI.skin = shopblueMenu;
			} else {
				GUI.skin = shoppinkMenu;
			}

			if (GameInformation.itemBought [1] == 1) {
				GUI.skin = shopdisableButton;
			} else {
				GUI.DrawTexture (new Rect (posX + tamX / 10 + tamX / 30 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, tamY / 12, tamY / 12), uiCoin);
				GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 + tamY / 12, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 - tamY / 12, tamY / 12), GameInformation.itemPrice [1].ToString ());
			}
			
			if (GUI.Button (new Rect (posX + tamX / 10 + tamX / 30 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 7 * 2), item2)) {
				if(GameInformation.itemBought [1] == 0) {
					_stateShopId = 1;
					state = 51;
				}
			}

			GUI.skin = shopTitleMid;
			GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 13), strings.itemName [1, GameInformation.language]);
			
			if (GameInformation.sex==0) {
				GUI.skin = shopblueMenu;
			} else {
				GUI.skin = shoppinkMenu;
			}
			
			if (GameInformation.itemBought [2] == 1) {
				GUI.skin = shopdisableButton;
			} else {
				GUI.DrawTexture (new Rect (posX + tamX / 10 + tamX / 30 * 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 2, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, tamY / 12, tamY / 12), uiCoin);
				GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 * 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 2 + tamY / 12, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 - tamY / 12, tamY / 12), GameInformation.itemPrice [2].ToString ());
			}
			
			if (GUI.Button (new Rect (posX + tamX / 10 + tamX / 30 * 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 2, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 7 * 2), item3)) {
				if(GameInformation.itemBought [2] == 0) {
					_stateShopId = 2;
					state = 51;
				}
			}

			GUI.skin = shopTitleMid;
			GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 * 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 2, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 13), strings.itemName [2, GameInformation.language]);
			
			if (GameInformation.sex==0) {
				GUI.skin = shopblueMenu;
			} else {
				GUI.skin = shoppinkMenu;
			}
			
			if (GameInformation.itemBought [3] == 1) {
				GUI.skin = shopdisableButton;
			} else {
				GUI.DrawTexture (new Rect (posX + tamX / 10 + tamX / 30 * 3 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 3, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, tamY / 12, tamY / 12), uiCoin);
				GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 * 3 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 3 + tamY / 12, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 - tamY / 12, tamY / 12), GameInformation.itemPrice [3].ToString ());
			}
			
			if (GUI.Button (new Rect (posX + tamX / 10 + tamX / 30 * 3 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 3, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 7 * 2), item4)) {
				if(GameInformation.itemBought [3] == 0) {
					_stateShopId = 3;
					state = 51;
				}
			}

			GUI.skin = shopTitleMid;
			GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 * 3 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 3, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 13), strings.itemName [3, GameInformation.language]);
			
			if (GameInformation.sex==0) {
				GUI.skin = shopblueMenu;
			} else {
				GUI.skin = shoppinkMenu;
			}
		} else {
			// The second page puts item 4 in the first card position and uses the same layout as
			// card 0.
			if (GameInformation.itemBought [4] == 0) {
				GUI.skin = shopdisableButton;
			} else {
				GUI.DrawTexture (new Rect (posX + tamX / 10, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, tamY / 12, tamY / 12), uiCoin);
				GUI.Label (new Rect (posX + tamX / 10 + tamY / 12, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 - tamY / 12, tamY / 12), GameInformation.itemPrice [4].ToString ());
			}
			
			if (GUI.Button (new Rect (posX + tamX / 10, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 7 * 2), item5)) {
				if(GameInformation.itemBought [4] == 1) {
					_stateShopId = 4;
					state = 51;
				}
			}

			GUI.skin = shopTitleMid;
			GUI.Label (new Rect (posX + tamX / 10, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 13), strings.itemName [4, GameInformation.language]);
		
			if (GameInformation.sex==0) {
				GUI.skin = shopblueMenu;
			} else {
				GUI.skin = shoppinkMenu;
			}
		}
		// The arrows are square, tamX/12 on a side, centered on the box's left and right edges at
		// mid-height, and each flips _stateShop between 0 and 1.
		if (GUI.Button (new Rect (posX - tamX / 12 / 2, posY + tamY / 2 - tamX / 12 / 2, tamX / 12, tamX / 12), arrowLeft)) {
			if (_stateShop == 0) {
				_stateShop = 1;
			} else {
				_stateShop = 0;
			}
		}
		if (GUI.Button (new Rect (posX + tamX - tamX / 12 / 2, posY + tamY / 2 - tamX / 12 / 2, tamX / 12, tamX / 12), arrowRight)) {
			if (_stateShop == 0) {
				_stateShop = 1;
			} else {
				_stateShop = 0;
			}
		}
	}
	
	/// <summary>
	/// An upgrade's price is upgradePrice[k] × upgradeIncrease[upgradeBought[k]], so the multiplier
	/// steps up with each level bought. With a base price of 100 and a multiplier of 2 after one
	/// purchase, the next level costs 200. The same product is computed again in ShopDescription.
	/// </summary>
	public void ShopMenuUpgrade(float posX, float posY, float tamX, float tamY) {
		string tit = strings.shop [GameInformation.language] + " - " + strings.upgrades [GameInformation.language];
		GUI.Box (new Rect (posX, posY, tamX, tamY), tit);
		// Upgrade 0 also needs item 0 to be owned. It is greyed out when it is at its maximum or
		// the item is missing, and the click check below tests both conditions the same way.
		if (GameInformation.upgradeBought [0] == GameInformation.upgradeMaximum[0] || GameInformation.itemBought [0] == 0) {
			GUI.skin = shopdisableButton;
		} else {
			GUI.DrawTexture (new Rect (posX + tamX / 10, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, tamY / 12, tamY / 12), uiCoin);
			GUI.Label (new Rect (posX + tamX / 10 + tamY / 12, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 - tamY / 12, tamY / 12), (GameInformation.upgradePrice [0]*GameInformation.upgradeIncrease[GameInformation.upgradeBought[0]]).ToString ());
		}

		if (GUI.Button (new Rect (posX + tamX / 10, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 7 * 2), upgrade1)) {
			if(GameInformation.upgradeBought [0] < GameInformation.upgradeMaximum [0] && GameInformation.itemBought [0] == 1) {
				_stateShopId = 0;
				state = 51;
			}
		}
		
		GUI.skin = shopTitleMid;
		GUI.Label (new Rect (posX + tamX / 10, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 13), strings.upgradeName [0, GameInformation.language]);
		
		if (GameInformation.sex==0) {
			GUI.skin = shopblueMenu;
		} else {
			GUI.skin = shoppinkMenu;
		}
		
		// Upgrades 1 and 2 are only limited by their maximum count. The price label is hidden once
		// they reach it, which keeps upgradeIncrease from being indexed at the maximum.
		if (GameInformation.upgradeBought [1] == GameInformation.upgradeMaximum [1]) {
			GUI.skin = shopdisableButton;
		} else {
			GUI.DrawTexture (new Rect (posX + tamX / 10 + tamX / 30 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, tamY / 12, tamY / 12), uiCoin);
			GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 + tamY / 12, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 - tamY / 12, tamY / 12), (GameInformation.upgradePrice [1]*GameInformation.upgradeIncrease[GameInformation.upgradeBought[1]]).ToString ());
		}
		
		if (GUI.Button (new Rect (posX + tamX / 10 + tamX / 30 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 7 * 2), upgrade2)) {
			if(GameInformation.upgradeBought [1] < GameInformation.upgradeMaximum [1]) {
				_stateShopId = 1;
				state = 51;
			}
		}
		
		GUI.skin = shopTitleMid;
		GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 13), strings.upgradeName [1, GameInformation.language]);
		
		if (GameInformation.sex==0) {
			GUI.skin = shopblueMenu;
		} else {
			GUI.skin = shoppinkMenu;
		}
		
		if (GameInformation.upgradeBought [2] == GameInformation.upgradeMaximum [2]) {
			GUI.skin = shopdisableButton;
		} else {
			GUI.DrawTexture (new Rect (posX + tamX / 10 + tamX / 30 * 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 2, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, tamY / 12, tamY / 12), uiCoin);
			GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 * 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 2 + tamY / 12, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 - tamY / 12, tamY / 12), (GameInformation.upgradePrice [2] * GameInformation.upgradeIncrease[GameInformation.upgradeBought[2]]).ToString ());
		}
		
		if (GUI.Button (new Rect (posX + tamX / 10 + tamX / 30 * 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 2, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 7 * 2), upgrade3)) {
			if(GameInformation.upgradeBought [2] < GameInformation.upgradeMaximum [2]) {
				_stateShopId = 2;
				state = 51;
			}
		}
		
		GUI.skin = shopTitleMid;
		GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 * 2 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 2, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 13), strings.upgradeName [2, GameInformation.language]);
		
		if (GameInformation.sex==0) {
			GUI.skin = shopblueMenu;
		} else {
			GUI.skin = shoppinkMenu;
		}
		
		if (GameInformation.upgradeBought [3] >= 0) {
			GUI.skin = shopdisableButton;
		} else {
			GUI.DrawTexture (new Rect (posX + tamX / 10 + tamX / 30 * 3 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 3, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, tamY / 12, tamY / 12), uiCoin);
			GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 * 3 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 3 + tamY / 12, posY + tamY / 30 * 2 + tamY / 10 + tamY / 13 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 - tamY / 12, tamY / 12), (GameInformation.upgradePrice [3] * GameInformation.upgradeIncrease[GameInformation.upgradeBought[3]]).ToString ());
		}
		
		if (GUI.Button (new Rect (posX + tamX / 10 + tamX / 30 * 3 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 3, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 7 * 2), upgrade4)) {
			if(GameInformation.upgradeBought [3] > 50) {
				_stateShopId = 3;
				state = 51;
			}
		}

		GUI.skin = shopTitleMid;
		GUI.Label (new Rect (posX + tamX / 10 + tamX / 30 * 3 + (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4 * 3, posY + tamY / 30 * 2 + tamY / 10 + tamY / 6 + tamY / 7 * 2, (tamX - tamX / 10 * 2 - tamX / 30 * 3) / 4, tamY / 13), strings.upgradeName [3, GameInformation.language]);
		
		if (GameInformation.sex==0) {
			GUI.skin = shopblueMenu;
		} else {
			GUI.skin = shoppinkMenu;
		}
	}
	
	public void ShopMenuConsumable(float posX, float posY, float tamX, float tamY) {
	}
	//**********************************************************************************************

	//********************************************Shop**********************************************
	public void ShopDescription() {
		// Purchase detail for _stateShopId, read as an item or an upgrade according to
		// _stateShopCategory. The title box, the description on the left and the price with the
		// buy button on the right share the shop's 5/7 frame.
		showCoinBar ();

		float posX = Screen.width / 7;
		float posY = Screen.height / 7;
		float tamX = Screen.width * 5 / 7;
		float tamY = Screen.height * 5 / 7;

		if (GameInformation.sex==0) {
			GUI.skin = shopblueMenu;
		} else {
			GUI.skin = shoppinkMenu;
		}

		string tit = strings.shop [GameInformation.language];
		GUI.Box (new Rect (posX, posY, tamX, tamY), tit);

		if (_stateShopCategory == 0) {
			GUI.Box (new Rect (posX + tamX / 30, posY + tamY / 7, tamX - tamX / 30 * 2, tamY - tamY / 7 - tamY / 30 - tamY / 6), strings.itemName [_stateShopId, GameInformation.language]);

			GUI.skin = shopDescription;
			// The description takes the width left after the right-hand column of tamX/3 and its
			// margins.
			GUI.Label (new Rect(posX +tamX/30*2, posY+tamY/7*2, tamX-tamX/30*3-tamX/3-tamX/20*2, tamY-tamY/7*2-tamY/20*2-tamY/6), strings.itemDescription[_stateShopId, GameInformation.language]);
			
			if (GameInformation.sex==0) {
				GUI.skin = shopblueMenu;
			} else {
				GUI.skin = shoppinkMenu;
			}

			GUI.Label (new Rect(posX + tamX - tamX/20*2 - tamX/3, posY + tamY - tamY/30*5 - tamY/6*2-tamY/10*2, tamX/3, tamY/10), "1 " + strings.unity[GameInformation.language]);
			GUI.DrawTexture (new Rect (posX + tamX - tamX/20*2 - tamY/10, posY + tamY - tamY/30*4 - tamY/6*2-tamY/10, tamY/10, tamY/10), uiCoin);
			GUI.Label (new Rect (posX + tamX - tamX/20*2 - tamX/3 - tamY/10, posY + tamY - tamY/30*4 - tamY/6*2-tamY/10, tamX/3, tamY/10), GameInformation.itemPrice[_stateShopId].ToString()+" coins");

			// The buy button only appears for items not yet owned. Its handler compares the coin
			// total with the listed price, and a shortfall leads to the not-enough-coins prompt
			// (52).
			if(GameInformation.itemBought[_stateShopId]==0) {
				if(GUI.Button(new Rect(posX + tamX - tamX/20*2 - tamX/3, posY + tamY - tamY/30*3 - tamY/6*2, tamX/3, tamY/6), strings.buy[GameInformation.language])) {
					if(GameInformation.coinsTotal >= GameInformation.itemPrice[_stateShopId]) {
						// The first argument picks the kind of purchase, 0 for an item and 1 for
						// an upgrade, and the second is the index.
						loadSaveData.buyItemAndSave(0, _stateShopId); //0 = item, 1 = upgrade
						// Buying item 1 sets the 0.4 ice friction at once, the same value Start
						// applies on later scene loads when item 1 is owned.
						if(_stateShopId==1) {
								iceMaterial.friction = 0.4f;
						}
					} else {
						state = 52;
					}
				}
			}
		} 
		
		if (_stateShopCategory == 1) {
			GUI.Box (new Rect (posX + tamX / 30, posY + tamY / 7, tamX - tamX / 30 * 2, tamY - tamY / 7 - tamY / 30 - tamY / 6), strings.upgradeName [_stateShopId, GameInformation.language]);

			GUI.skin = shopDescription;
			GUI.Label (new Rect(posX +tamX/30*2, posY+tamY/7*2, tamX-tamX/30*3-tamX/3-tamX/20*2, tamY-tamY/7*2-tamY/20*2-tamY/6), strings.upgradeDescription[_stateShopId, GameInformation.language]);
			
			if (GameInformation.sex==0) {
				GUI.skin = shopblueMenu;
			} else {
				GUI.skin = shoppinkMenu;
			}

			// Shows progress as "bought/maximum", for example 2/5, next to the upgrades label.
			GUI.Label (new Rect(posX + tamX - tamX/20*2 - tamX/3, posY + tamY - tamY/30*5 - tamY/6*2-tamY/10*2, tamX/3, tamY/10), strings.upgrades[GameInformation.language]+ ": " + GameInformation.upgradeBought[_stateShopId] + "/" + GameInformation.upgradeMaximum[_stateShopId],"upgradeQtd");

			// Below the maximum, the price is the same base × multiplier product shown on the shop
			// card. A click with too few coins does nothing here, while the item branch opens the
			// prompt instead.
			if(GameInformation.upgradeBought[_stateShopId]<GameInformation.upgradeMaximum[_stateShopId]) {
				GUI.DrawTexture (new Rect (posX + tamX - tamX/20*2 - tamY/10, posY + tamY - tamY/30*4 - tamY/6*2-tamY/10, tamY/10, tamY/10), uiCoin);
				GUI.Label (new Rect (posX + tamX - tamX/20*2 - tamX/3 - tamY/10, posY + tamY - tamY/30*4 - tamY/6*2-tamY/10, tamX/3, tamY/10), (GameInformation.upgradePrice[_stateShopId]*GameInformation.upgradeIncrease[GameInformation.upgradeBought[_stateShopId]]).ToString()+ " coins");
				if(GUI.Button(new Rect(posX + tamX - tamX/20*2 - tamX/3, posY + tamY - tamY/30*3 - tamY/6*2, tamX/3, tamY/6), strings.buy[GameInformation.language])) {
					if(GameInformation.coinsTotal >= GameInformation.upgradePrice[_stateShopId]*GameInformation.upgradeIncrease[GameInformation.upgradeBought[_stateShopId]]) {
						loadSaveData.buyItemAndSave(1, _stateShopId); //0 = item, 1 = upgrade
					} 
				}
			}
		} 
		
		// Back returns to the shop (5), not to the main menu, so the category and page are kept.
		if (GUI.Button(new Rect(posX + tamX/4, posY + tamY - tamY/30 - tamY/6, tamX-tamX/4*2, tamY/6), strings.back[GameInformation.language])) {
			state = 5;
		}
	}

	//**********************************************************************************************
	//*******************************************Options********************************************
	public void OptionsMenu() {
		float posX = Screen.width / 4;
		float posY = Screen.height / 4;
		float tamX = Screen.width / 2;
		float tamY = Screen.height / 2;
		
		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		
		GUI.Box (new Rect (posX, posY, tamX, tamY), strings.options [GameInformation.language]);
		// Language leads to state 11 and character to state 21. Those screens return to options
		// (6) with their back buttons, or to the main menu (3) after a choice.
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 7f, tamX - tamX / 20f * 2, tamY / 5f), strings.language [GameInformation.language])) {
			state = 11;
		}
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 7f + tamY / 20f + tamY / 5f, tamX - tamX / 20f * 2, tamY / 5f), strings.character [GameInformation.language])) {
			state = 21;
		}
		// The third row's y counts three tamY/20 gaps and two tamY/5 rows below the title band.
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 7f + tamY / 20f *3 + tamY / 5 *2, tamX - tamX / 20f * 2, tamY / 7f), strings.back [GameInformation.language])) {
			state = 3;
		}
	}
	//**********************************************************************************************
	
	//**********************************************************************************************
	//*******************************************Credits********************************************
	public void Credits() {
		float posX = Screen.width / 4;
		float posY = Screen.height / 4;
		float tamX = Screen.width / 2;
		float tamY = Screen.height / 2;

		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		GUI.Box (new Rect (posX, posY, tamX, tamY), strings.credits [GameInformation.language]);
		// The back button is a third of the box width and centered, a small margin above the
		// bottom edge.
		if (GUI.Button (new Rect (posX + tamX / 3, posY + tamY - tamY / 6 - tamY / 20, tamX / 3, tamY / 6), strings.back [GameInformation.language])) {
			state = 3;
		}

		// Both credit labels use the main menu skin's "MenuCredits" style and share the same
		// top-left corner, but the first is only half as wide.
		GUI.skin = mainMenu;
		GUI.Label (new Rect (posX + tamX / 20f, posY + tamY / 7f, (tamX - tamX / 20f * 2) / 2, tamY - tamY / 7f - tamY / 6), "- " + strings.graphics[GameInformation.language] + "\nartassets.example\ntwitter @ PixelArtist\nglitchthegame.com\nSpriteMaker", "MenuCredits");
		GUI.Label (new Rect (posX + tamX / 20f, posY + tamY / 7f, tamX - tamX / 20f * 2, tamY - tamY / 7f - tamY / 6), "- " + strings.sound[GameInformation.language] + "\nartassets.example\nSoundMaker\n- ICON\ngame-icons.net\nIconArtistA\nIconArtistB", "MenuCredits");
	}
	//**********************************************************************************************
	//****************************************SelectLanguage**************************************
	public void SelectLanguageOptions() {
		float posX = Screen.width / 4;
		float posY = Screen.height / 4;
		float tamX = Screen.width / 2;
		float tamY = Screen.height / 2;
		
		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		
		GUI.Box (new Rect (posX, posY, tamX, tamY), strings.selectLanguage [GameInformation.language] );
		
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 7f, tamX - tamX / 20f * 2, tamY / 6f), "English")) {
			loadSaveData.setLanguage(0);
			state = 3;
		}
		
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 7f + tamY / 6f + tamY / 30, tamX - tamX / 20f * 2, tamY / 6f), "Portugues")) {
			loadSaveData.setLanguage(1);
			state = 3;
		}
		
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 7f + tamY / 6f * 2 + tamY / 30 * 2, tamX - tamX / 20f * 2, tamY / 6f), "Espanol")) {
			loadSaveData.setLanguage(2);
			state = 3;
		}
		
		// The y adds three row heights and four tamY/30 gaps, so this button sits one gap lower
		// than the spacing between the language rows.
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 7f + tamY / 6f * 3 + tamY / 30 * 4, tamX - tamX / 20f * 2, tamY / 7f), strings.back [GameInformation.language])) {
			state = 6;
		}
	}
	//**********************************************************************************************
	//***************************************SelectPlayer******************************************
	public void SelectPlayerOptions() {
		float posX = Screen.width / 4;
		float posY = Screen.height / 3;
		float tamX = Screen.width / 2;
		float tamY = Screen.height / 3;
		
		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		
		GUI.Box (new Rect (posX, posY, tamX, tamY), strings.selectPlayer [GameInformation.language] );
		
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 4f, (tamX - tamX / 20f * 3) / 2, tamY / 3f), "<<")) {
			loadSaveData.setSex(0);
			state = 3;
		}
		
		if (GUI.Button (new Rect (posX + (tamX - tamX / 20f * 3) / 2 + tamX / 20f*2, posY + tamY / 4f, (tamX - tamX / 20f * 3) / 2, tamY / 3f), ">>")) {
			loadSaveData.setSex(1);
			state = 3;
		}

		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY / 5f + tamY / 3 + tamY / 7, tamX - tamX / 20f * 2, tamY / 4f), strings.back [GameInformation.language])) {
			state = 6;
		}
	}
	//**********************************************************************************************
	
	public void showCoinBar() {
		GUI.DrawTexture (new Rect (Screen.width / 40 * 2, Screen.width / 40 + Screen.width / 80, Screen.width / 10, Screen.width / 35), uiCoinBar);
		GUI.DrawTexture (new Rect (Screen.width / 40, Screen.width / 40, Screen.width / 20, Screen.width / 20), uiCoin);
		
		// This helper leaves GUI.skin set to coinBar, so every caller sets its own skin after
		// calling it.
		GUI.skin = coinBar;
		// The label is 90% of the bar's width, which keeps the coin total off the bar's right end.
		GUI.Label (new Rect (Screen.width / 40 * 2, Screen.width / 40 + Screen.width / 80, Screen.width / 10*0.9f, Screen.width / 35), GameInformation.coinsTotal.ToString());
	}

	//**********************************************************************************************
	//*************************************showFreeCoins******************************************
	public void showFreeCoinsButton () {
		float posY = Screen.height/40;	
		// The button is 1/3.2 of the screen width, and its right edge is inset by a twentieth of
		// its own width. At 1280 wide that is 400 pixels placed at x = 860.
		float tamX = Screen.width/3.2f;
		float tamY = Screen.height/10;
		
		GUI.skin = mainMenu;
		
		string buttonText = string.Empty;
		// A survey outranks a video in the label, because it pays 750 coins against the video's
		// 300. With nothing available the label has no amount.
		if (GameInformation.pollfishStatus=="SurveyReceived") {
			buttonText = "750+ " + strings.freeCoins [GameInformation.language];
		} else if (GameInformation.adColonyStatus=="VideoReceived" || GameInformation.adUnityStatus=="VideoReceived") {
			buttonText = "300+ " + strings.freeCoins [GameInformation.language];
		}else {
			buttonText = strings.freeCoins [GameInformation.language];
		}
		// While any offer is ready, the button alternates every second between the
		// "ButtonMidBlink" and "ButtonMid" styles. Otherwise it stays plain. Every branch opens
		// the free-coins screen (8) and logs the count of rewarded ads.
		if (GameInformation.adColonyStatus == "VideoReceived" || GameInformation.adUnityStatus == "VideoReceived" || GameInformation.pollfishStatus == "SurveyReceived") {
			if (Time.time % 2 < 1) {
				if (GUI.Button (new Rect (Screen.width - tamX - tamX / 20, posY, tamX, tamY), buttonText, "ButtonMidBlink")) {
					state = 8;
					GA.API.Design.NewEvent ("ButtonFreeCoins:" + Application.loadedLevelName + ":AdsWithReward", GameInformation.adsWithReward);
				}
			} else {
				if (GUI.Button (new Rect (Screen.width - tamX - tamX / 20, posY, tamX, tamY), buttonText, "ButtonMid")) {
					state = 8;
					GA.API.Design.NewEvent ("ButtonFreeCoins:" + Application.loadedLevelName + ":AdsWithReward", GameInformation.adsWithReward);
				}
			}
		} else {
			if (GUI.Button (new Rect (Screen.width - tamX - tamX / 20, posY, tamX, tamY), buttonText, "ButtonMid")) {
				state = 8;
				GA.API.Design.NewEvent ("ButtonFreeCoins:" + Application.loadedLevelName + ":AdsWithReward", GameInformation.adsWithReward);
			}
		}
	}

	public void FreeCoinsMenu() {
		// The box is 4/6 of the screen wide and 3/5 high. The video panel is on the left, the
		// survey panel is on the right, and a back button sits centered at the bottom.
		float posX = Screen.width / 6;
		float posY = Screen.height / 5;
		float tamX = Screen.width * 4 / 6;
		float tamY = Screen.height * 3 / 5;
		
		showCoinBar ();

		if (GameInformation.sex == 0) {
			GUI.skin = shopblueMenu;
		} else {
			GUI.skin = shoppinkMenu;
		}
		
		GUI.Box (new Rect (posX, posY, tamX, tamY), strings.freeCoins [GameInformation.language]);
		GUI.Box (new Rect (posX + tamX / 20, posY + tamY / 7, (tamX - tamX / 20 * 3) / 2, tamY - tamY / 7 - tamY / 20 * 2 - tamY / 7), strings.watchVideo [GameInformation.language]);
		GUI.Box (new Rect (posX + tamX / 20 * 2 + (tamX - tamX / 20 * 3) / 2, posY + tamY / 7, (tamX - tamX / 20 * 3) / 2, tamY - tamY / 7 - tamY / 20 * 2 - tamY / 7), strings.answerSurvey [GameInformation.language]);
		if (GUI.Button (new Rect (posX + tamX / 4, posY + tamY - tamY / 6 - tamY / 20, tamX / 2, tamY / 6), strings.back [GameInformation.language])) {
			state = 3;
		}
		
		// Each panel's coin icon sits at the right end of its "earn" label row, one icon width in
		// from the panel's edge, followed by the fixed amount of 300 or 750.
		GUI.DrawTexture (new Rect (posX + (tamX - tamX / 20 * 3) / 2 - tamY / 10, posY + tamY - tamY / 6 - tamY / 4 - tamY / 10 - tamY / 20 * 4, tamY / 10, tamY / 10), uiCoin);
		GUI.Label (new Rect (posX + tamX / 20 * 2, posY + tamY - tamY / 6 - tamY / 4 - tamY / 10 - tamY / 20 * 4, (tamX - tamX / 20 * 3) / 2 - tamX / 20 * 2 - tamY / 10 - tamY / 10 / 2, tamY / 10), "300");
		
		GUI.DrawTexture (new Rect (posX + (tamX - tamX / 20 * 3) / 2 - tamY / 10 * 2 + tamX / 20 * 2 + (tamX - tamX / 20 * 3) / 2, posY + tamY - tamY / 6 - tamY / 4 - tamY / 10 - tamY / 20 * 4, tamY / 10, tamY / 10), uiCoin);
		GUI.Label (new Rect (posX + tamX / 20 * 3 + (tamX - tamX / 20 * 3) / 2, posY + tamY - tamY / 6 - tamY / 4 - tamY / 10 - tamY / 20 * 4, (tamX - tamX / 20 * 3) / 2 - tamX / 20 * 2 - tamY / 10 - tamY / 10 / 2, tamY / 10), "750");
		
		// When no video or survey is ready, a notice strip is drawn just below the box. The watch
		// and answer buttons still respond and lead to the error screens.
		if (GameInformation.adColonyStatus != "VideoReceived" && GameInformation.adUnityStatus != "VideoReceived" && GameInformation.pollfishStatus != "SurveyReceived") {
			GUI.Box (new Rect (posX , posY + tamY, tamX, tamY / 4), string.Empty);
			GUI.Label (new Rect (posX, posY + tamY, tamX, tamY / 4), strings.noAdAvailable [GameInformation.language]);
		}
		
		// The "earn" labels are drawn after switching to the main menu skin, so they take its
		// label font instead of the shop skin's.
		GUI.skin = mainMenu;

		GUI.Label (new Rect (posX + tamX / 20 * 2, posY + tamY - tamY / 6 - tamY / 4 - tamY / 10 - tamY / 20 * 4, (tamX - tamX / 20 * 3) / 2 - tamX / 20 * 2 - tamY / 10, tamY / 10), strings.earn [GameInformation.language]);
		GUI.Label (new Rect (posX + tamX / 20 * 3 + (tamX - tamX / 20 * 3) / 2, posY + tamY - tamY / 6 - tamY / 4 - tamY / 10 - tamY / 20 * 4, (tamX - tamX / 20 * 3) / 2 - tamX / 20 * 2 - tamY / 10, tamY / 10), strings.earn [GameInformation.language]);
		
		// The " (1)" suffix shows that an offer is ready. The click calls the same method either
		// way, and that method decides whether an ad or the error screen follows.
		if (GameInformation.adColonyStatus == "VideoReceived" || GameInformation.adUnityStatus == "VideoReceived") {
			if (GUI.Button (new Rect (posX + tamX / 20 * 2, posY + tamY - tamY / 6 - tamY / 4 - tamY / 20 * 3, (tamX - tamX / 20 * 3) / 2 - tamX / 20 * 2, tamY / 4), strings.watch [GameInformation.language] + " (1)", "ButtonMidBig")) {
				ShowVideoAd ();
			}
		} else {
			if (GUI.Button (new Rect (posX + tamX / 20 * 2, posY + tamY - tamY / 6 - tamY / 4 - tamY / 20 * 3, (tamX - tamX / 20 * 3) / 2 - tamX / 20 * 2, tamY / 4), strings.watch [GameInformation.language], "ButtonMidBig")) {
				ShowVideoAd ();
			}
		}
		
		if (GameInformation.pollfishStatus == "SurveyReceived") {
			if (GUI.Button (new Rect (posX + tamX / 20 * 3 + (tamX - tamX / 20 * 3) / 2, posY + tamY - tamY / 6 - tamY / 4 - tamY / 20 * 3, (tamX - tamX / 20 * 3) / 2 - tamX / 20 * 2, tamY / 4), strings.answer [GameInformation.language] + " (1)", "ButtonMidBig")) {
				AnswerSurvey ();
			}
		} else {
			if (GUI.Button (new Rect (posX + tamX / 20 * 3 + (tamX - tamX / 20 * 3) / 2, posY + tamY - tamY / 6 - tamY / 4 - tamY / 20 * 3, (tamX - tamX / 20 * 3) / 2 - tamX / 20 * 2, tamY / 4), strings.answer [GameInformation.language], "ButtonMidBig")) {
				AnswerSurvey ();
			}
		}
	}
	
	/// <summary>
	/// Opens the survey overlay only when one is reported ready. Otherwise it goes to the survey
	/// error screen (821) and logs the event with the coin total.
	/// </summary>
	public void AnswerSurvey() {
		if (GameInformation.pollfishStatus == "SurveyReceived") {
			Pollfish.ShowPollfish ();
		} else {
			state = 821;
			GA.API.Design.NewEvent ("SurveyError:" + Application.loadedLevelName + ":coins", GameInformation.coinsTotal);
		}
	}
	
	// Shows a rewarded video ad, if one is available, otherwise displays the error screen
	public void ShowVideoAd () {
		if (GameInformation.adColonyStatus == "VideoReceived") {
			// AdColony is tried first when both networks report a video ready. Its completion
			// comes back through adColonyStatus, which Update checks.
			AdColony.ShowV4VC(false);
		} else if (GameInformation.adUnityStatus == "VideoReceived") {
			// pause = true pauses the game while the ad plays. The callback stores the ShowResult
			// name ("Finished", "Skipped" or "Failed"), and only "Finished" is paid by Update.
			Advertisement.Show("rewardedVideoZone", new ShowOptions {pause = true,resultCallback = result => {
				GameInformation.adUnityStatus = result.ToString();
			}});
		} else {
			// Without a ready video the click is logged with the coin total, and the video error
			// screen (811) opens.
			GA.API.Design.NewEvent("VideoError:"+Application.loadedLevelName + ":coins", GameInformation.coinsTotal);
			state = 811;
		}
	}

	public void ErrorEarnCoin() {
		float posX = Screen.width / 6;
		float posY = Screen.height * 2/5;
		float tamX = Screen.width * 4/6;
		float tamY = Screen.height / 5;
		
		showCoinBar ();

		if (GameInformation.sex == 0) {
			GUI.skin = shopblueMenu;
		} else {
			GUI.skin = shoppinkMenu;
		}
		// One box serves both errors, and state picks the message. Back returns to the free-coins
		// screen rather than to the main menu.
		if (state == 811) {
			GUI.Box (new Rect (posX, posY, tamX, tamY), strings.videoNotAvailable [GameInformation.language]);
		} 

		if (state == 821) {
			GUI.Box (new Rect (posX, posY, tamX, tamY), strings.surveyNotAvailable[GameInformation.language]);
		}

		if (GUI.Button (new Rect (posX + tamX / 3, posY + tamY - tamY / 2 - tamY / 7, tamX / 3, tamY / 2), strings.back [GameInformation.language])) {
			state = 8;
		}
	}
	
	public void CompletedEventGold() {	
		float posX = Screen.width / 4;
		float posY = Screen.height * 2/5;
		float tamX = Screen.width / 2;
		float tamY = Screen.height / 5;
		
		showCoinBar ();
		
		if (GameInformation.sex == 0) {
			GUI.skin = shopblueMenu;
		} else {
			GUI.skin = shoppinkMenu;
		}
		// The coins were already added and saved by Update before this screen appears, so it only
		// confirms the reward. Back returns to the free-coins screen (8).
		if (state == 81) {
			GUI.Box (new Rect (posX, posY, tamX, tamY), strings.watchVideoCompleted [GameInformation.language]);
		}

		if (state == 82) {
			GUI.Box (new Rect (posX, posY, tamX, tamY), strings.surveyCompleted[GameInformation.language]);
		}

		if (GUI.Button (new Rect (posX + tamX / 3, posY + tamY - tamY / 2 - tamY / 7, tamX / 3, tamY / 2), strings.back [GameInformation.language])) {
			state = 8;
		}
	}
	//**********************************************************************************************
	
	//**********************************************************************************************
	//***************************************Leaderboard********************************************
	public void showLeaderboardButton() {
		// The button is a square, Screen.height/8 on a side, near the left edge. At 720 high it
		// sits at y = 540 - 48 - 90 = 402 when logged in to Facebook, and drops to 540 - 30 = 510
		// when logged out.
		float posX = Screen.width / 40;
		float posY = Screen.height * 3 /4 - Screen.height / 15 - Screen.height /8;
		float tamX = Screen.height / 8;
		
		if (GameInformation.sex == 0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}

		if (FB.IsLoggedIn == false) {
			posY = Screen.height * 3/4 - tamX/3;
		}

		if (GUI.Button (new Rect (posX, posY, tamX, tamX), leaderboardsTexture)) {
			state = 9;
		}
	}
	
	
	
	/// <summary>
	/// Draws the leaderboard with two tabs, worldwide and Facebook. The worldwide tab switches
	/// between score and coin lists, rows come from tab-separated strings in GameInformation, and
	/// six rows show per page. The box extends tamY/7 above posY to fit the tab row.
	/// </summary>
	public void Leaderboards() {
		float posX, posY, tamX, tamY;
		
		tamX = Screen.width * 5 / 7;
		tamY = Screen.height * 5 / 7;
		posX = Screen.width / 7;
		posY = Screen.height / 7;
		
		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		
		GUI.Box (new Rect (posX, posY - tamY/7, tamX, tamY+tamY/7), string.Empty);
		GUI.Box (new Rect (posX, posY - tamY/7, tamX, tamY+tamY/7), string.Empty);
		GUI.Box (new Rect (posX, posY - tamY/7, tamX, tamY+tamY/7), string.Empty);
		GUI.Box (new Rect (posX, posY - tamY/7, tamX, tamY+tamY/7), string.Empty);
		GUI.Box (new Rect (posX, posY - tamY/7, tamX, tamY+tamY/7), strings.leaderboards [GameInformation.language] );

		// On the worldwide tab a logged-out player sees a login notice in a strip below the box.
		// The worldwide lists are still drawn above it.
		if(FB.IsLoggedIn==false && _stateLeaderWorldOrFB==0) {
			GUI.Box (new Rect (posX, posY + tamY, tamX, tamY/7), string.Empty);	
			GUI.Box (new Rect (posX, posY + tamY, tamX, tamY/7), string.Empty);	
			GUI.Box (new Rect (posX, posY + tamY, tamX, tamY/7), string.Empty);	
			GUI.Label (new Rect (posX, posY + tamY, tamX, tamY/7), strings.youNeedLoginFacebook[GameInformation.language]);
		}

		GUI.DrawTexture (new Rect (posX + tamX/30, posY - tamY/40 - tamY/80, tamX - tamX/30 * 2, tamY/8 + tamY/40), blackTransparency);
		// Changing tab resets the page to 1 and the worldwide list to score, so the view never
		// opens partway through a list.
		if (GUI.Button (new Rect (posX + tamX / 20, posY - tamY / 40, (tamX - tamX / 20 * 3) / 2, tamY / 8), strings.worldwide[GameInformation.language])) {
			_stateLeaderWorldOrFB = 0;
			_stateLeaderPage = 1;
			_stateLeaderMenu = 0;
		}
		if (GUI.Button (new Rect (posX + tamX / 20*2 + (tamX - tamX / 20 * 3) / 2, posY - tamY / 40, (tamX - tamX / 20 * 3) / 2, tamY / 8), "Facebook")) {
			_stateLeaderWorldOrFB = 1;
			_stateLeaderPage = 1;
			_stateLeaderMenu = 0;
		}

		if (GUI.Button (new Rect (posX + tamX/4, posY + tamY - tamY/30 - tamY/8, tamX - tamX/4 * 2, tamY/8), strings.back [GameInformation.language])) {
			state = 3;
		}
		
		if(_stateLeaderWorldOrFB==0) { 
			// Both list buttons restart at page 1 so the new list is shown from the top.
			if (GUI.Button (new Rect (posX + tamX / 20, posY + tamY / 8, (tamX - tamX / 20 * 3) / 2, tamY / 8), strings.score[GameInformation.language])) {
				_stateLeaderPage = 1;
				_stateLeaderMenu = 0;
			}
			if (GUI.Button (new Rect (posX + tamX / 20 * 2 + (tamX - tamX / 20 * 3) / 2, posY + tamY / 8, (tamX - tamX / 20 * 3) / 2, tamY / 8), strings.coins[GameInformation.language])) {
				_stateLeaderPage = 1;
				_stateLeaderMenu = 1;
			}



			// Column headers split the inner width into fifths: Pos takes half a fifth, name one
			// and a half, then score, coins and country take one fifth each.
			GUI.DrawTexture (new Rect (posX + tamX / 20, posY + tamY / 8 * 2 + tamY / 50, tamX - tamX / 20 * 2, tamY / 12), blackTransparency);
			GUI.Label (new Rect (posX + tamX / 20, posY + tamY / 8 * 2 + tamY / 50, (tamX - tamX / 20 * 2) / 5 / 2, tamY / 12), "Pos");
			GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5 / 2, posY + tamY / 8 * 2 + tamY / 50, (tamX - tamX / 20 * 2) / 5 + (tamX - tamX / 20 * 2) / 5 / 2, tamY / 12), strings.name[GameInformation.language]);
			GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5 * 2, posY + tamY / 8 * 2 + tamY / 50, (tamX - tamX / 20 * 2) / 5, tamY / 12), strings.score[GameInformation.language]);
			GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5 * 3, posY + tamY / 8 * 2 + tamY / 50, (tamX - tamX / 20 * 2) / 5, tamY / 12), strings.coins[GameInformation.language]);
			GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5 * 4, posY + tamY / 8 * 2 + tamY / 50, (tamX - tamX / 20 * 2) / 5, tamY / 12), strings.country[GameInformation.language]);
		
			// Either list array being null means the data has not arrived, so the loading text is
			// shown in place of the rows.
			if ( (_stateLeaderMenu == 0 && GameInformation.playerScoreScore != null) || (_stateLeaderMenu == 1 && GameInformation.playerScoreCoins != null)) {
				float scaleYLine, tamYLine;
				tamYLine = tamY / 12;
				string[] vectorRecord;
				
				// Page p covers indices (p - 1)·6 to p·6 - 1. For example, page 3 shows entries 12
				// to 17, numbered 13 to 18 on screen.
				int minVector = (_stateLeaderPage - 1) * 6;
				int maxVector = (_stateLeaderPage) * 6;
				int linePos = 1;
				for (int i = minVector; i < maxVector; i++) {
					scaleYLine = tamYLine * linePos;
					// Indices past the list's end are skipped, but linePos still advances, so
					// every row keeps its fixed slot on a short last page.
					if ( (_stateLeaderMenu == 0 && GameInformation.playerScoreScore.Length > i) || (_stateLeaderMenu == 1 && GameInformation.playerScoreCoins.Length > i)) {
						if(_stateLeaderMenu==0) {
							vectorRecord = GameInformation.playerScoreScore [i].Split ('\t');
						} else {
							vectorRecord = GameInformation.playerScoreCoins [i].Split ('\t');
						}
						
						// Record fields are shown as [1] name, [2] score, [3] coins and [0]
						// country, so the country comes first in the string but is drawn in the
						// last column.
						GUI.Label (new Rect (posX + tamX / 20, posY + tamY / 8 * 2 + tamY / 50 + scaleYLine, (tamX - tamX / 20 * 2) / 5 / 2, tamY / 15), (i + 1).ToString());
						GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5 / 2, posY + tamY / 8 * 2 + tamY / 50 + scaleYLine, (tamX - tamX / 20 * 2) / 5 + (tamX - tamX / 20 * 2) / 5 / 2, tamY / 15), vectorRecord [1]);
						GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5 * 2, posY + tamY / 8 * 2 + tamY / 50 + scaleYLine, (tamX - tamX / 20 * 2) / 5, tamY / 15), vectorRecord [2]);
						GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5 * 3, posY + tamY / 8 * 2 + tamY / 50 + scaleYLine, (tamX - tamX / 20 * 2) / 5, tamY / 15), vectorRecord [3]);
						GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5 * 4, posY + tamY / 8 * 2 + tamY / 50 + scaleYLine, (tamX - tamX / 20 * 2) / 5, tamY / 15), vectorRecord [0]);
					}
					linePos++;
				}
			} else {
				GUI.Label (new Rect (posX + tamX / 20, posY + tamY / 8 * 2 + tamY / 50 + tamY / 12 * 2, tamX - tamX / 20 * 2, tamY / 12), strings.loadingLeaderboards[GameInformation.language]);
			}
		} else {
			GUI.DrawTexture (new Rect (posX + tamX / 20, posY + tamY / 8 * 2 + tamY / 50, tamX - tamX / 20 * 2, tamY / 12), blackTransparency);
			GUI.Label (new Rect (posX + tamX / 20, posY + tamY / 8 * 2 + tamY / 50, (tamX - tamX / 20 * 2) / 5, tamY / 12), "Pos");
			GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5, posY + tamY / 8 * 2 + tamY / 50, (tamX - tamX / 20 * 2) / 5 * 2, tamY / 12), strings.name[GameInformation.language]);
			GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5 * 4, posY + tamY / 8 * 2 + tamY / 50, (tamX - tamX / 20 * 2) / 5, tamY / 12), strings.score[GameInformation.language]);

			// Facebook records hold two fields, [0] name and [1] score. They use a wider name
			// column and leave out coins and country.
			if(GameInformation.playerScoreFacebook!=null) {
				float scaleYLine, tamYLine;
				tamYLine = tamY / 12;
				string[] vectorRecord;
				
				int minVector = (_stateLeaderPage - 1) * 6;
				int maxVector = (_stateLeaderPage) * 6;
				int linePos = 1;
				for (int i = minVector; i < maxVector; i++) {
					scaleYLine = tamYLine * linePos;
					if (GameInformation.playerScoreFacebook[i]!=null) {
						vectorRecord = GameInformation.playerScoreFacebook [i].Split ('\t');
						GUI.Label (new Rect (posX + tamX / 20, posY + tamY / 8 * 2 + tamY / 50 + scaleYLine, (tamX - tamX / 20 * 2) / 5, tamY / 15), (i + 1).ToString());
						GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5, posY + tamY / 8 * 2 + tamY / 50 + scaleYLine, (tamX - tamX / 20 * 2) / 5 * 3, tamY / 15), vectorRecord [0]);
						GUI.Label (new Rect (posX + tamX / 20 + (tamX - tamX / 20 * 2) / 5 * 4, posY + tamY / 8 * 2 + tamY / 50 + scaleYLine, (tamX - tamX / 20 * 2) / 5, tamY / 15), vectorRecord [1]);
					}
					linePos++;
				}
			} else if (FB.IsLoggedIn == true) {
				GUI.Label (new Rect (posX + tamX / 20, posY + tamY / 8 * 2 + tamY / 50 + tamY / 12 * 2, tamX - tamX / 20 * 2, tamY / 12), strings.loadingLeaderboards[GameInformation.language]);
			} else {
				if (GUI.Button (new Rect (posX + tamX/4, posY + tamY - tamY/30*2 - tamY/8*2, tamX - tamX/4 * 2, tamY/8), strings.logginFacebook[GameInformation.language])) {
					if (facebookObjectTarget != null) {
						facebookObjectTarget.GetComponent<InitializeFacebook> ().FBlogin ();
					}
				}
				GUI.Label (new Rect (posX + tamX / 20, posY + tamY / 8 * 2 + tamY / 50 + tamY / 12 * 2, tamX - tamX / 20 * 2, tamY / 5), strings.youNeedLoginFacebook[GameInformation.language]);
			}
		}
		
		if (GameInformation.sex==0) {
			GUI.skin = blueLevelSelect;
		} else {
			GUI.skin = pinkLevelSelect;
		}

		// Pages wrap: left from page 1 goes to page 4, and right from page 4 goes to page 1.
		if (GUI.Button (new Rect (posX - tamX / 12 / 2, posY + tamY / 2 - tamX / 12 / 2, tamX / 12, tamX / 12), arrowLeft)) {
			if(_stateLeaderPage==1) {
				_stateLeaderPage = 4;
			} else {
				_stateLeaderPage = _stateLeaderPage - 1;
			}
		}

		if (GUI.Button (new Rect (posX + tamX - tamX / 12 / 2, posY + tamY / 2 - tamX / 12 / 2, tamX / 12, tamX / 12), arrowRight)) {
			if(_stateLeaderPage==4) {
				_stateLeaderPage = 1;
			} else {
				_stateLeaderPage = _stateLeaderPage + 1;
			}
		}
	}
	//**********************************************************************************************
	public void askFreeCoins() {
		float posX = Screen.width / 4;
		float posY = Screen.height * 2/5;
		float tamX = Screen.width / 2;
		float tamY = Screen.height * 2/5;
		
		if (GameInformation.sex==0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		
		GUI.Box (new Rect (posX, posY, tamX, tamY), string.Empty);
		GUI.Label (new Rect (posX + tamX / 20f, posY , tamX - tamX / 20f * 2, tamY - tamY / 3f), strings.askFreeCoins [GameInformation.language]);
		if (GUI.Button (new Rect (posX + tamX / 20f, posY + tamY/3*2 - tamY/10, (tamX - tamX / 20f * 3) / 2, tamY / 3f), strings.yes [GameInformation.language])) {
			state = 8;
			GA.API.Design.NewEvent("NoCoinsEnterFreeCoinsMenu:"+Application.loadedLevelName + ":coins", GameInformation.coinsTotal);
		}
		if (GUI.Button (new Rect (posX + (tamX - tamX / 20f * 3) / 2 + tamX / 20f*2, posY + tamY/3*2 - tamY/10, (tamX - tamX / 20f * 3) / 2, tamY / 3f), strings.no [GameInformation.language])) {
			state = 51;
		}
	} 
}
