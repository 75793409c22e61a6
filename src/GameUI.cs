/*
 * Draws the in-level IMGUI overlay and turns on-screen presses into player input. OnGUI picks what
 * to draw on each GUI event from three state fields: _stateEnd once the LoadScene component
 * reports the level ended, otherwise _state for the pause, confirm, options and level-select
 * screens. The death banner replaces everything else while the player object is gone. Press flags
 * set during OnGUI are copied into the target's PlayerController on each FixedUpdate, which also
 * polls the ad networks for a rewarded video. Progress, coins, language and purchases live in
 * static GameInformation arrays, and several level changes pass coins through
 * saveDataRestartorChangeLevel before Application.LoadLevel.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GameUI : MonoBehaviour {

/// <summary>
/// When true, OnGUI skips drawing the pause button.
/// </summary>
public bool tutorialBlock;

/// <summary>
/// Turned on by FixedUpdate once any ad source reports content and never cleared there; OnGUI shows
/// the free-coins button while it is true.
/// </summary>
public bool adAvailable;

public float bonusDeath = 0.5f;

public Texture2D uiCoin;
public Texture2D uiCoinBar;
public Texture2D uiTime;
public Texture2D star;
public Texture2D starEmpty;
public Texture2D locked;
public Texture2D arrowLeft;
public Texture2D arrowRight;
public Texture2D uiBarFrame;
public Texture2D uiBarTraces;
public Texture2D uiBarColor;
public Texture2D uiBarColorEmpty;
public Texture2D uiFuel;
public Texture2D fuelSymbol;
public Texture2D attackSymbol;

public GUISkin coinBar;
public GUISkin wooopsTitle;
public GUISkin mainMenu;
public GUISkin buttonDisable;

public GUISkin bluePauseButton;
public GUISkin blueMenu;
public GUISkin blueRightSide;
public GUISkin blueLeftSide;
public GUISkin blueUp;

public GUISkin pinkPauseButton;
public GUISkin pinkMenu;
public GUISkin pinkRightSide;
public GUISkin pinkLeftSide;
public GUISkin pinkUp;

public GUISkin blueLevelSelect;
public GUISkin pinkLevelSelect;
public GUISkin darkLevelSelect;

public GUISkin menuTextLeft;
public Vector2 moving = new Vector2 ();

/// <summary>
/// Fuel value that fills the bar completely; Start sets it from the first upgrade level.
/// </summary>
private float fuelBarSize;
/// <summary>
/// Press flags written by the controller drawers during OnGUI and read in FixedUpdate, which copies
/// them into the PlayerController.
/// </summary>
private bool moveRight = false;
private bool moveLeft = false;
private bool jump = false;
private bool jetpack = false;

/// <summary>
/// Player object; once it is destroyed, Unity's object test turns false, which FixedUpdate reports
/// as dead.
/// </summary>
public GameObject target;
public PhysicsMaterial2D iceMaterial;

/// <summary>
/// Recomputed every FixedUpdate from whether target still exists; while true, OnGUI shows only the
/// coin bar and the death banner.
/// </summary>
public bool dead = false;

/// <summary>
/// In-play screen, compared against the constants on state; starts at 0.
/// </summary>
public int _state = 0;

/// <summary>
/// After-level screen: either the end menu or the level grid.
/// </summary>
public int _stateEnd = 0;

/// <summary>
/// Level-grid page: 0 lists levels 0 to 9 and 1 lists levels 10 to 19.
/// </summary>
public int _stateLevel = 0;

/// <summary>
/// Index of the loaded scene in GameInformation.levelName, used for the star, time-limit and
/// next-level lookups.
/// </summary>
private int mapLevelId;

string zoneIDAdColony = "YOUR_ADCOLONY_ZONE_ID";

public Strings strings = new Strings ();
public LoadSaveData loadSaveData = new LoadSaveData ();

void Start(){
	moveRight = false;
	moveLeft = false;
	jump = false;
	jetpack = false;

	// Text sizes follow screen height; at 720 pixels high the fonts are 24.
	menuTextLeft.label.fontSize = Screen.height/30;
	menuTextLeft.FindStyle ("TextMid").fontSize = Screen.height/30;
	wooopsTitle.FindStyle ("TextMid").fontSize = Screen.height/30;

	// Each bought step of the first upgrade adds 20 to the bar's capacity: 0 steps give 20 and 2
	// steps give 60.
	fuelBarSize = 20 + 20*GameInformation.upgradeBought [0];

	// Owning the second item gives the ice material a friction of 0.4; otherwise it is 0. The
	// change is made on the shared material asset, so it reaches every collider that uses it.
	if (GameInformation.itemBought [1] == 1)
		iceMaterial.friction = 0.4f;
	else
		iceMaterial.friction = 0;

	// Matches the scene name against the 20 level names. A later match overwrites an earlier one,
	// and with no match mapLevelId keeps its default of 0.
	for (int i = 0; i < 20; i++) {
		if (Application.loadedLevelName == GameInformation.levelName[i])
			mapLevelId = i;
	}

	// Reports the level start to the analytics design-event API with value 1.
	GA.API.Design.NewEvent ("StartLevel:"+Application.loadedLevelName,1);
}


void FixedUpdate() {

	// True only on the step where adAvailable switches on from statuses already stored in
	// GameInformation; on that step the live SDK checks below are skipped.
	bool adStatusReceived = false;

	if (!adAvailable) {
		if (GameInformation.adColonyStatus == "VideoReceived" || GameInformation.adUnityStatus == "VideoReceived" || GameInformation.pollfishStatus == "SurveyReceived") {
			adAvailable = true;
			adStatusReceived = true;
		}
	}

	// Otherwise Unity Ads and AdColony are asked directly, and a positive answer is recorded in
	// GameInformation so other screens can see it.
	if (!adStatusReceived) {
		if (Advertisement.isReady ("rewardedVideoZone")) {
			GameInformation.adUnityStatus = "VideoReceived";
			adAvailable = true;
		}

		if (AdColony.IsV4VCAvailable(zoneIDAdColony)){
			GameInformation.adColonyStatus = "VideoReceived";
			adAvailable = true;
		}
	}

	// The player is driven only when on-screen controls are in use and the game is not paused;
	// with keyboard input the PlayerController's moving vector is left alone.
	if (target && !GameInformation.keyboard && !target.GetComponent<PlayerController> ().pause) {

		// Both axes are zeroed first, so released controls stop the player on this physics step.
		target.GetComponent<PlayerController> ().moving.x = 0f;
		target.GetComponent<PlayerController> ().moving.y = 0f;

		// Right wins over left if both flags are set.
		if (moveRight) {
			target.GetComponent<PlayerController> ().moving.x = 1f;
		} else if (moveLeft) {
			target.GetComponent<PlayerController> ().moving.x = -1f;
		} else {
			target.GetComponent<PlayerController> ().moving.x = 0f;
		}

		if (jump) {
			target.GetComponent<PlayerController> ().moving.y = 1f;
		} else {
			target.GetComponent<PlayerController> ().moving.y = 0f;
		}

		// The jetpack forces upward input even without jump and sets the controller's jetPack flag
		// for this step.
		if (jetpack) {
			target.GetComponent<PlayerController> ().moving.y = 1f;
			target.GetComponent<PlayerController> ().jetPack = true;
		} else {
			target.GetComponent<PlayerController> ().jetPack = false;
		}
	} 
	if (!target) {
		dead = true;
	} else {
		dead = false;
	}
}

void OnGUI() {
	showCoinBar ();
	// The end-of-level branch replaces all in-level screens, and _state is ignored while end is
	// set.
	if (GetComponent<LoadScene> ().end) {
		if (_stateEnd == state.endMenu) {
			endMenu ();
		}
		if (_stateEnd == state.selectLevel) {
			SelectLevel ();
		}
	} else {
		// While the player is gone, only the death banner shows, so no controls, pause button or
		// ad button are drawn.
		if (dead) {
			showWoopsTitle ();
		} else {
			if (adAvailable) {
				showFreeCoinsButton ();
			}
			// Touch devices get the multi-touch layout, which reads Input.touches itself; other
			// devices use press-and-hold buttons.
			if (_state == state.screenController) {
				if (GameInformation.touchScreen) {
					showControllerMulti ();
				} else {
					showController ();
				}

				if (GameInformation.itemBought [0] == 1) {
					showFuelBar ();
				}
			}

			// The pause button is drawn in every in-play state, so it also works as a resume
			// button while a menu is open.
			if (!tutorialBlock) {
				showPauseButton ();
			}
			if (_state == state.pauseMenu) {
				pauseMenu ();
			}
			if (_state == state.pauseMenuAreYouSureGoHome || _state == state.pauseMenuAreYouSureRestart) {
				areYouSure ();
			}
			if (_state == state.selectLevel) {
				SelectLevel ();
			}
			if (_state == state.pauseMenuAreYouSureShop) {
				areYouSure ();
			}
			if (_state == state.optionsMenu) {
				OptionsMenu ();
			}
			if (_state == state.optionsMenuSelectLanguage) {
				SelectLanguageOptions ();
			}
			if (_state == state.optionsMenuSelectPlayer) {
				SelectPlayerOptions ();
			}
		}
	}
}


public void showCoinBar() {
	// Sizes come from integer divisions of the screen width, so they truncate. At width 1000 the
	// coin icon is a 50-pixel square at (25, 25), and the bar is 100 by 28 at (50, 37), with the
	// count in its left 90 percent.
	GUI.DrawTexture(new Rect(Screen.width/40*2, Screen.width/40+Screen.width/80, Screen.width/10, Screen.width/35), uiCoinBar);

	GUI.DrawTexture(new Rect(Screen.width/40, Screen.width/40, Screen.width/20, Screen.width/20), uiCoin);

	GUI.skin = coinBar;
	// Shows banked coins plus those picked up in the current level.
	int coins = GameInformation.coinsTotal + GameInformation.coins;
	GUI.Label(new Rect(Screen.width/40*2, Screen.width/40+Screen.width/80, (Screen.width/10)*0.9f, Screen.width/35), ""+coins);
}

public void showFuelBar() {
	// The ratio of current fuel to fuelBarSize scales only the coloured layer's width. For
	// example, fuel 30 with fuelBarSize 60 fills half of Screen.width/5.
	float bar = 0f;

	// Zero or negative fuel draws an empty bar.
	if (target.GetComponent<Player> ().fuel <= 0f) {
		bar = 0f;
	} else {
		bar = target.GetComponent<Player> ().fuel / fuelBarSize;
	}

	// The row sits Screen.width/15 below the coin bar. The empty, coloured, traces and frame
	// layers are drawn in that order, so the frame ends up on top.
	GUI.DrawTexture(new Rect(Screen.width/40*2, Screen.width/40+Screen.width/80+Screen.width/15, Screen.width/5, Screen.width/35), uiBarColorEmpty);
	GUI.DrawTexture(new Rect(Screen.width/40*2, Screen.width/40+Screen.width/80+Screen.width/15, (Screen.width/5)*bar, Screen.width/35), uiBarColor);
	GUI.DrawTexture(new Rect(Screen.width/40*2, Screen.width/40+Screen.width/80+Screen.width/15, Screen.width/5, Screen.width/35), uiBarTraces);
	GUI.DrawTexture(new Rect(Screen.width/40*2, Screen.width/40+Screen.width/80+Screen.width/15, Screen.width/5, Screen.width/35), uiBarFrame);

	GUI.DrawTexture(new Rect(Screen.width/40, Screen.width/40+Screen.width/15, Screen.width/20, Screen.width/20), uiFuel);
}

public void showPauseButton() {
	// Skins come in a blue set for sex 0 and a pink set for any other value; every screen below
	// picks its skin this way.
	if (GameInformation.sex == 0) {
		GUI.skin = bluePauseButton;
	} else {
		GUI.skin = pinkPauseButton;
	}

	// Square button in the top-right corner, one width/40 margin from the edge, the same size as
	// the coin icon.
	if (GUI.Button (new Rect (Screen.width-(Screen.width/40+Screen.width/20), Screen.width/40, Screen.width/20, Screen.width/20), "")) {
		if (target) {
			// Pausing stops game time by setting timeScale to 0 and opens the pause menu. Pressing
			// again resumes through setPauseFalse.
			if (!target.GetComponent<PlayerController> ().pause) {
				target.GetComponent<PlayerController> ().pause = true;
				Time.timeScale = 0;
				_state = state.pauseMenu;
			} else {
				setPauseFalse();
				_state = state.screenController;
			}
		} else {
			Debug.Log ("Nenhum Target no GameUI");
		}
	}
}

public void showController() {
	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}

	// Backing box behind the two arrow buttons, slightly taller than they are.
	GUI.Box (new Rect (Screen.width/40,Screen.height-(Screen.width/10 + Screen.width/40 + Screen.width/40/1.8f),Screen.width/40*3 + Screen.width/10*2,Screen.width/10 + Screen.width/40),"");

	if (GameInformation.sex == 0) {
		GUI.skin = blueLeftSide;
	} else {
		GUI.skin = pinkLeftSide;
	}
	// RepeatButton is true while the press lasts, so each flag is rewritten on every GUI event and
	// drops back to false on release.
	if (GUI.RepeatButton (new Rect (Screen.width/40*2, Screen.height-(Screen.width/10 + Screen.width/40), Screen.width/10, Screen.width/10), "")) {
		moveLeft = true;
	} else
		moveLeft = false;

	if (GameInformation.sex == 0) {
		GUI.skin = blueRightSide;
	} else {
		GUI.skin = pinkRightSide;
	}
	if (GUI.RepeatButton (new Rect (Screen.width/40*3 + Screen.width/10, Screen.height-(Screen.width/10 + Screen.width/40), Screen.width/10, Screen.width/10), "")) {
		moveRight = true;
	} else
		moveRight = false;

	if (GameInformation.sex == 0) {
		GUI.skin = blueUp;
	} else {
		GUI.skin = pinkUp;
	}
	// The jump button is larger (width/8) and anchored to the bottom-right corner.
	if (GUI.RepeatButton (new Rect (Screen.width - (Screen.width/8 + Screen.width/40), Screen.height-(Screen.width/8 + Screen.width/40), Screen.width/8, Screen.width/8), "")) {
		jump = true;
	} else
		jump = false;

	// The jetpack button exists only when the first item is owned and sits left of jump; without
	// that item this method leaves the jetpack flag untouched.
	if (GameInformation.itemBought [0] == 1) {
		if (GUI.RepeatButton (new Rect (Screen.width - (Screen.width/8*2 + Screen.width/40*2), Screen.height-(Screen.width/8 + Screen.width/40), Screen.width/8, Screen.width/8), fuelSymbol)) {
			jetpack = true;
		} else
			jetpack = false;
	}
}


public void showControllerMulti() {
	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}

	GUI.Box (new Rect (Screen.width/40,Screen.height-(Screen.width/10 + Screen.width/40 + Screen.width/40/1.8f),Screen.width/40*3 + Screen.width/10*2,Screen.width/10 + Screen.width/40),"");

	if (GameInformation.sex == 0) {
		GUI.skin = blueLeftSide;
	} else {
		GUI.skin = pinkLeftSide;
	}
	// These RepeatButtons only draw the controls. Their results are ignored because touches are
	// hit-tested below against the same rectangles.
	if (GUI.RepeatButton (new Rect (Screen.width/40*2, Screen.height-(Screen.width/10 + Screen.width/40), Screen.width/10, Screen.width/10), "")) {
	}

	if (GameInformation.sex == 0) {
		GUI.skin = blueRightSide;
	} else {
		GUI.skin = pinkRightSide;
	}
	if (GUI.RepeatButton (new Rect (Screen.width/40*3 + Screen.width/10, Screen.height-(Screen.width/10 + Screen.width/40), Screen.width/10, Screen.width/10), "")) {
	}

	if (GameInformation.sex == 0) {
		GUI.skin = blueUp;
	} else {
		GUI.skin = pinkUp;
	}
	if (GUI.RepeatButton (new Rect (Screen.width - (Screen.width/8 + Screen.width/40), Screen.height-(Screen.width/8 + Screen.width/40), Screen.width/8, Screen.width/8), "")) {
	}
	// The attack button sits Screen.width/7 above jump and appears only in this touch layout.
	if (GUI.RepeatButton (new Rect (Screen.width - (Screen.width/8 + Screen.width/40), Screen.height-(Screen.width/8 + Screen.width/40)-Screen.width/7, Screen.width/8, Screen.width/8), attackSymbol)) {
	}

	if (GameInformation.itemBought [0] == 1) {
		if (GUI.RepeatButton (new Rect (Screen.width - (Screen.width/8*2 + Screen.width/40*2), Screen.height-(Screen.width/8 + Screen.width/40), Screen.width/8, Screen.width/8), fuelSymbol)) {
		}
	}

	// These rectangles repeat the geometry of the drawn buttons, so a change to one must be
	// mirrored in the other.
	Rect leftButton = new Rect (Screen.width/40*2, Screen.height-(Screen.width/10 + Screen.width/40), Screen.width/10, Screen.width/10);
	Rect rightButton = new Rect (Screen.width/40*3 + Screen.width/10, Screen.height-(Screen.width/10 + Screen.width/40), Screen.width/10, Screen.width/10);
	Rect jumpButton = new Rect (Screen.width - (Screen.width/8 + Screen.width/40), Screen.height-(Screen.width/8 + Screen.width/40), Screen.width/8, Screen.width/8);
	Rect jetPackButton = new Rect (Screen.width - (Screen.width/8*2 + Screen.width/40*2), Screen.height-(Screen.width/8 + Screen.width/40), Screen.width/8, Screen.width/8);
	Rect attackButton = new Rect (Screen.width - (Screen.width/8 + Screen.width/40), Screen.height-(Screen.width/8 + Screen.width/40)-Screen.width/7, Screen.width/8, Screen.width/8);
	int cont = 0;
	// Flags are cleared first, so each call reflects only fingers that are currently down. Several
	// fingers can set several flags at once, such as moving while jumping.
	moveLeft = false;
	moveRight = false;
	jump = false;
	jetpack = false;
	foreach (var touches in Input.touches) {
		Vector2 pos = touches.position;
		// Touch positions count from the bottom of the screen and GUI rects from the top, so y is
		// flipped: at height 600, a touch at y 50 is tested as 550.
		pos.y = Screen.height - pos.y;

		if (leftButton.Contains (pos)) {
			cont++;
			moveLeft = true;
		}

		if (rightButton.Contains (pos)) {
			cont++;
			moveRight = true;
		}

		if (jumpButton.Contains (pos)) {
			cont++;
			jump = true;
		}

		// Attack is fired directly instead of through a flag. It fires once per GUI event for as
		// long as a finger rests on the button.
		if (attackButton.Contains (pos)) {
			cont++;
			target.GetComponent<Player> ().PlayerAttackAnimation ();
		}

		// A touch on the jetpack area counts only when the first item is owned, matching when the
		// button is drawn.
		if (jetPackButton.Contains (pos) && GameInformation.itemBought [0] == 1) {
			cont++;
			jetpack = true;
		}
	}

	if (cont == 0) {
		moveLeft = false;
		moveRight = false;
		jump = false;
		jetpack = false;
	}
}

public void showWoopsTitle() {
	float posX, posY, tamX, tamY;

	// The title box spans the middle half of the width, starts a fifth of the way down and is an
	// eighth of the height tall.
	posX = Screen.width / 4;
	posY = Screen.height / 5;
	tamX = Screen.width / 2;
	tamY = Screen.height / 8;

	GUI.skin = wooopsTitle;
	GUI.Box (new Rect (posX, posY, tamX, tamY), "");

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}

	// The coin panel is 40 percent wide and centred (it starts near 30 percent). It is placed a
	// third of the title's height below the title and is 1.3 times as tall.
	posX = Screen.width / 5 * 1.5f;
	tamX = Screen.width * 2 / 5;
	posY = posY + tamY + tamY / 3;
	tamY = tamY * 1.3f;

	// The same box is drawn three times over itself, layering the skin's background.
	GUI.Box (new Rect (posX, posY, tamX, tamY), "");
	GUI.Box (new Rect (posX, posY, tamX, tamY), "");
	GUI.Box (new Rect (posX, posY, tamX, tamY), "");

	GUI.skin = menuTextLeft;
	// The caption and the amount share one rectangle inset by a tenth of the panel height; the
	// caption uses the left-aligned text skin.
	GUI.Label (new Rect (posX+tamY/10, posY+tamY/10, tamX-(tamY/10*2), tamY-(tamY/10*2)), "  "+strings.coinsCollected[GameInformation.language]);

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}

	// With the fourth item owned, the line reads raw amount x2 = final amount; otherwise only the
	// final figure is shown.
	if (GameInformation.itemBought [3] == 1) {
		GUI.Label (new Rect (posX+tamY/10, posY+tamY/10, tamX-(tamY/10*2), tamY-(tamY/10*2)),GameInformation.coinsLastLevel+"   x2   = "+GameInformation.coinsLastLevelReal);
	} else {
		GUI.Label (new Rect (posX+tamY/10, posY+tamY/10, tamX-(tamY/10*2), tamY-(tamY/10*2)),""+GameInformation.coinsLastLevelReal);
	}
}

public void endMenu() {
	float posX, posY, tamX, tamY;

	// The panel is 5/7 of the width and half the height, centred. With integer math at 1400 by 800
	// it is 1000 by 400 at (200, 200).
	tamX = Screen.width * 5/7;
	tamY = Screen.height/2;
	posX = Screen.width/7;
	posY = Screen.height/4;

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}

	GUI.Box(new Rect(posX, posY, tamX, tamY), strings.congratulations [GameInformation.language]);

	// The achievements box takes the left 3/5 of the panel below the title band, and the stars are
	// laid out inside it with a tamX/30 inset.
	GUI.Box(new Rect(posX+tamX/30, posY+tamY/7, tamX*3/5, tamY/2), strings.achievements[GameInformation.language]);

	showStarsEndGame (posX + tamX/30*2, posY + tamY/7*2, tamX*3/5 - tamX/30*2, tamY/2 - tamY/7 - tamY/30);

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}



	// The stats box fills the space under the achievements box, down to a tamY/30 margin above the
	// panel's bottom.
	GUI.Box (new Rect (posX+tamX/30, posY+tamY/7+tamY/2 + tamY/30, tamX*3/5, tamY - (tamY/7+tamY/2 + tamY/30*2)), "");


	// The icon side is half of what remains of tamY after the upper boxes and five tamY/30 gaps;
	// for tamY 400 that is (400 - 57.1 - 200 - 66.7)/2, about 38. The coin row and the time row
	// each take one icon height.
	GUI.DrawTexture (new Rect(posX+tamX/30*2, posY+tamY/7+tamY/2 + tamY/30*2, (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, (tamY - (tamY/7+tamY/2 + tamY/30*5))/2), uiCoin);

	GUI.skin = menuTextLeft;
	// Each label starts a tamX/30 gap right of its icon, level with it and as tall.
	GUI.Label (new Rect(posX+tamX/30*3 + (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, posY+tamY/7+tamY/2 + tamY/30*2, tamX/2 - (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, (tamY - (tamY/7+tamY/2 + tamY/30*5))/2), " "+strings.coins[GameInformation.language]);

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}

	// The 2x prefix appears only when the fourth item is owned.
	string mult = "";

	if (GameInformation.itemBought [3] == 1) {
		mult = "2x";
	}

	// Without bonus stars the line shows coins collected over coins available; with them, BONUS:
	// +n is added in front.
	if (GameInformation.bonusStars == 0) {
		GUI.Label (new Rect(posX+tamX/30*3 + (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, posY+tamY/7+tamY/2 + tamY/30*2, tamX/2 - (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, (tamY - (tamY/7+tamY/2 + tamY/30*5))/2), ""+mult+"  "+ GameInformation.coinsLastLevel+" / "+GameInformation.coinsLastLevelCount);
	} else {
		GUI.Label (new Rect(posX+tamX/30*3 + (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, posY+tamY/7+tamY/2 + tamY/30*2, tamX/2 - (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, (tamY - (tamY/7+tamY/2 + tamY/30*5))/2), ""+mult+"  BONUS: +"+GameInformation.bonusStars.ToString()+"   "+GameInformation.coinsLastLevel+" / "+GameInformation.coinsLastLevelCount);
	}

	// The time row sits one icon height plus a tamY/30 gap below the coin row.
	GUI.DrawTexture (new Rect(posX+tamX/30*2, posY+tamY/7+tamY/2 + tamY/30*3 + (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, (tamY - (tamY/7+tamY/2 + tamY/30*5))/2), uiTime);

	GUI.skin = menuTextLeft;
	GUI.Label (new Rect(posX+tamX/30*3 + (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, posY+tamY/7+tamY/2 + tamY/30*3 + (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, tamX/2 - (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, (tamY - (tamY/7+tamY/2 + tamY/30*5))/2), " "+strings.time[GameInformation.language]);

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}
	// Shows the last run's time against this level's limit from levelMaxTime.
	GUI.Label (new Rect(posX+tamX/30*3 + (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, posY+tamY/7+tamY/2 + tamY/30*3 + (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, tamX/2 - (tamY - (tamY/7+tamY/2 + tamY/30*5))/2, (tamY - (tamY/7+tamY/2 + tamY/30*5))/2), GameInformation.timeLastLevel+" / "+GameInformation.levelMaxTime[mapLevelId]);

	// Action buttons stack in the right column; Next level is slightly taller (tamY/6) than the
	// others (tamY/7).
	GUI.skin = mainMenu;
	if (GUI.Button(new Rect(posX+tamX/30*2+tamX*3/5, posY + tamY/7, tamX*3/10, tamY/6), strings.nextLevel[GameInformation.language])) {
		setPauseFalse ();
		// Levels run from 0 to 19, so on the last level Next reloads that level instead of reading
		// past the name list.
		if (mapLevelId < 19) {
			Application.LoadLevel(GameInformation.levelName[mapLevelId+1]);
		} else {
			Application.LoadLevel(GameInformation.levelName[mapLevelId]);
		}
	}
	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}
	if (GUI.Button(new Rect(posX+tamX/30*2+tamX*3/5, posY + tamY/7 + tamY/6 + tamY/40, tamX*3/10, tamY/7), strings.restartGame[GameInformation.language])) {
		setPauseFalse ();
		Application.LoadLevel(Application.loadedLevel);
	}
	if (GUI.Button(new Rect(posX+tamX/30*2+tamX*3/5, posY + tamY/7 + tamY/6*2 + tamY/40, tamX*3/10, tamY/7), strings.selectLevel[GameInformation.language])) {
		// The level grid opens inside the end-of-level flow through _stateEnd, and its Back button
		// returns here.
		_stateEnd = state.selectLevel;
	}
	// With neither the second nor the third upgrade bought, the shop button alternates each second
	// between the LightButton style and the default. Only the LightButton branch logs the shop
	// analytics event.
	if (Time.time%2 < 1 && GameInformation.upgradeBought [1] <= 0 && GameInformation.upgradeBought [2] <= 0) {
		if (GUI.Button(new Rect(posX+tamX/30*2+tamX*3/5, posY + tamY/7 + tamY/6*3 + tamY/40, tamX*3/10, tamY/7), strings.shop[GameInformation.language], "LightButton")) {
			setPauseFalse ();
			GameInformation.menuBackShop = 1;
			GA.API.Design.NewEvent ("Shop:"+Application.loadedLevelName + ":coins", GameInformation.coinsTotal);
			Application.LoadLevel("StartScreen");
		}
	} else {
		if (GUI.Button(new Rect(posX+tamX/30*2+tamX*3/5, posY + tamY/7 + tamY/6*3 + tamY/40, tamX*3/10, tamY/7), strings.shop[GameInformation.language])) {
			setPauseFalse ();
			GameInformation.menuBackShop = 1;
			Application.LoadLevel("StartScreen");
		}
	}
	if (GUI.Button(new Rect(posX+tamX/30*2+tamX*3/5, posY + tamY/7 + tamY/6*4 + tamY/40, tamX*3/10, tamY/7), strings.mainMenu[GameInformation.language])) {
		setPauseFalse ();
		Application.LoadLevel("StartScreen");
	}

	// A hint banner appears below the panel when the second upgrade is not bought, this level's
	// on-time star is missing, and the level is not level 0.
	if (GameInformation.upgradeBought [1] == 0 && GameInformation.levelOnTime [mapLevelId] == 0 && mapLevelId != 0) {
		posX = Screen.width / 5;
		tamX = Screen.width * 3 / 5;
		posY = Screen.height * 3.1f / 4;
		tamY = Screen.height / 6;

		GUI.Box(new Rect(posX, posY, tamX, tamY), "");
		GUI.Box(new Rect(posX, posY, tamX, tamY), "");
		GUI.Box(new Rect(posX, posY, tamX, tamY), "");

		GUI.skin = wooopsTitle;

		GUI.Label (new Rect(posX, posY, tamX, tamY), strings.hintSpeed[GameInformation.language], "TextMid");
	}
}

public void showStarsEndGame(float posX, float posY, float tamX, float tamY) {
	float tam;

	// The star side is the smaller of two values: a third of the width left after two tamX/30
	// margins, and the box height. This lets three stars fit side by side.
	if ((tamX - tamX/30*2)/3 < tamY) {
		tam = (tamX - tamX/30*2)/3;
	} else {
		tam = tamY;
	}

	GUI.skin = menuTextLeft;
	// Stars from left to right are: level completed, all coins collected and finished on time. The
	// middle star is centred and the right star is flush with the right edge, since posX + 2*tam +
	// (tamX - 3*tam) = posX + tamX - tam.
	if (GameInformation.levelComplete [mapLevelId] == 1) {
		GUI.DrawTexture(new Rect(posX, posY, tam, tam), star);
	} else {
		GUI.DrawTexture(new Rect(posX, posY, tam, tam), starEmpty);
	}
	// A small label along the bottom of the box marks a star earned on the run just finished.
	if (GameInformation.earnedStarCompleteLastLevel == 1) {
		GUI.Label (new Rect (posX + tam/8, posY+tamY-tam/4, tam*6/8, tam/4), strings.newString[GameInformation.language], "TextMid");
	}

	if (GameInformation.levelCollectedAllCoins [mapLevelId] == 1) {
		GUI.DrawTexture(new Rect(posX+tam+((tamX-tam*3)/2), posY, tam, tam), star);
	} else {
		GUI.DrawTexture(new Rect(posX+tam+((tamX-tam*3)/2), posY, tam, tam), starEmpty);
	}
	if (GameInformation.earnedStarCoinsLastLevel == 1) {
		GUI.Label (new Rect (posX + tam + ((tamX-tam*3)/2) + tam/8, posY+tamY-tam/4, tam*6/8, tam/4), strings.newString[GameInformation.language], "TextMid");
	}

	if (GameInformation.levelOnTime [mapLevelId] == 1) {
		GUI.DrawTexture(new Rect(posX+tam*2+(tamX-tam*3), posY, tam, tam), star);
	} else {
		GUI.DrawTexture(new Rect(posX+tam*2+(tamX-tam*3), posY, tam, tam), starEmpty);
	}
	if (GameInformation.earnedStarTimeLastLevel == 1) {
		GUI.Label (new Rect (posX + tam*2+(tamX-tam*3) + tam/8, posY+tamY-tam/4, tam*6/8, tam/4), strings.newString[GameInformation.language], "TextMid");
	}
}

public void pauseMenu() {
		float posX, posY, tamX, tamY;

		posX = Screen.width / 4;
		posY = Screen.height / 5;
		tamX = Screen.width / 2;
		tamY = Screen.height * 3 / 5;

		if (GameInformation.sex == 0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}

		// The box is centred, half the width and 3/5 of the height. Buttons stack below a tamY/8
		// title band with tamY/70 gaps between them.
		GUI.Box(new Rect(posX, posY, tamX, tamY), "Menu");

		GUI.skin = mainMenu;
		// Continue resumes directly. Restart, Shop and Main menu go through the areYouSure
		// confirmation by setting the matching state.
		if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/8, tamX-(tamX/20*2), tamY/6), strings.continueGame[GameInformation.language])) {
			setPauseFalse ();
		}
		if (GameInformation.sex == 0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/8 + tamY/6 + tamY/40, tamX-(tamX/20*2), tamY/7), strings.restartGame[GameInformation.language])) {
			_state = state.pauseMenuAreYouSureRestart;
		}
		// Select level switches to the level grid in place, without unpausing.
		if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/8 + tamY/6 + tamY/7 + tamY/40 + tamY/70, tamX-(tamX/20*2), tamY/7), strings.selectLevel[GameInformation.language])) {
			_state = state.selectLevel;
		}
		if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/8 + tamY/6 + tamY/7*2 + tamY/40 + tamY/70*2, tamX-(tamX/20*2), tamY/7), strings.shop[GameInformation.language])) {
			_state = state.pauseMenuAreYouSureShop;
		}
		if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/8 + tamY/6 + tamY/7*3 + tamY/40 + tamY/70*3, tamX-(tamX/20*2), tamY/7), strings.mainMenu[GameInformation.language])) {
			_state = state.pauseMenuAreYouSureGoHome;
		}

}

public void OptionsMenu() {
	float posX, posY, tamX, tamY;

	posX = Screen.width / 4;
	posY = Screen.height / 4;
	tamX = Screen.width / 2;
	tamY = Screen.height / 2;

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}

	GUI.Box(new Rect(posX, posY, tamX, tamY), strings.options[GameInformation.language]);

	if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/7, tamX-(tamX/20*2), tamY/5), strings.language[GameInformation.language])) {
		_state = state.optionsMenuSelectLanguage;
	}

	// The character button is drawn with the disabled skin and its result is ignored, so pressing
	// it does nothing.
	GUI.skin = buttonDisable;

	GUI.Button(new Rect(posX+tamX/20, posY + tamY/7 + tamY/20 + tamY/5, tamX-(tamX/20*2), tamY/5), strings.character[GameInformation.language]);

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}
	if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/7 + tamY/20*3 + tamY/5*2, tamX-(tamX/20*2), tamY/6), strings.back[GameInformation.language])) {
		_state = state.pauseMenu;
	}
}

public void SelectLanguageOptions() {
	float posX, posY, tamX, tamY;

	posX = Screen.width / 4;
	posY = Screen.height / 4;
	tamX = Screen.width / 2;
	tamY = Screen.height / 2;

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}

	GUI.Box(new Rect(posX, posY, tamX, tamY), strings.selectLanguage[GameInformation.language]);

	// Each choice passes its index (0, 1 or 2) to LoadSaveData.setLanguage; text everywhere here
	// is read from strings tables indexed by GameInformation.language. A choice returns straight
	// to the pause menu, while Back returns to options.
	if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/7, tamX-(tamX/20*2), tamY/6), "English")) {
		loadSaveData.setLanguage(0);
		_state = state.pauseMenu;
	}
	if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/7 + tamY/6 + tamY/30, tamX-(tamX/20*2), tamY/6), "Portugues")) {
		loadSaveData.setLanguage(1);
		_state = state.pauseMenu;
	}
	if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/7 + tamY/6*2 + tamY/30*2, tamX-(tamX/20*2), tamY/6), "Espanol")) {
		loadSaveData.setLanguage(2);
		_state = state.pauseMenu;
	}

	if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/7 + tamY/6*3 + tamY/30*4, tamX-(tamX/20*2), tamY/7), strings.back[GameInformation.language])) {
		_state = state.optionsMenu;
	}

}

public void SelectPlayerOptions() {
}

public void areYouSure() {
	float posX, posY, tamX, tamY;

	// The dialog starts 2/5 of the way down and is 2/5 tall. Yes and No split the width around
	// three tamX/20 margins.
	posX = Screen.width / 4;
	posY = Screen.height * 2 / 5;
	tamX = Screen.width / 2;
	tamY = Screen.height * 2 / 5;

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}
	GUI.Box(new Rect(posX, posY, tamX, tamY), strings.areYouSure[GameInformation.language]);

	if (GUI.Button(new Rect(posX+tamX/20, posY + tamY/3, (tamX-(tamX/20*3))/2, tamY/3),strings.yes[GameInformation.language])) {
		// The action depends on which confirmation state opened the dialog. Restart and Main menu
		// bank the level's coins with saveDataRestartorChangeLevel before loading; Shop loads the
		// start screen without calling it.
		if(_state == state.pauseMenuAreYouSureRestart) {
			setPauseFalse ();
			saveDataRestartorChangeLevel ();
			Application.LoadLevel(Application.loadedLevel);
		} else if(_state == state.pauseMenuAreYouSureGoHome) {
			setPauseFalse ();
			saveDataRestartorChangeLevel ();
			Application.LoadLevel("StartScreen");		
		} else if(_state == state.pauseMenuAreYouSureShop) {
			setPauseFalse ();
			GameInformation.menuBackShop = 1;
			GA.API.Design.NewEvent ("Shop:"+Application.loadedLevelName + ":coins", GameInformation.coinsTotal);
			Application.LoadLevel("StartScreen");
		}
	}
	// No returns to the pause menu whichever action was asked for.
	if (GUI.Button(new Rect(posX+(tamX-(tamX/20*3))/2 + tamX/20*2, posY + tamY/3, (tamX-(tamX/20*3))/2, tamY/3),strings.no[GameInformation.language])) {
		_state = state.pauseMenu;
	}
}

public void setPauseFalse() {
	// Resuming needs the player: without target, timeScale and _state are left as they were and
	// only a log line is written. With the player, _state also goes back to screenController, so
	// every caller leaves its menu.
	if (target) {
		target.GetComponent<PlayerController> ().pause = false;
		Time.timeScale = 1;
		_state = state.screenController;
	} else {
		Debug.Log ("Nenhum Target no GameUI");
	}
}

public void SelectLevel() {
	float tamX, tamY, posX, posY;

	int i = 0;

	// The panel covers 5/7 of each dimension, centred; for a 1400 by 700 screen it is 1000 by 500
	// at (200, 100).
	tamX = Screen.width * 5/7;
	tamY = Screen.height * 5/7;
	posX = Screen.width/7;
	posY = Screen.height/7;

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}
	GUI.Box(new Rect(posX, posY, tamX, tamY), strings.selectLevel[GameInformation.language]);

	if (GameInformation.sex == 0) {
		GUI.skin = blueLevelSelect;
	} else {
		GUI.skin = pinkLevelSelect;
	}

	// Page 0 starts at level 0 and page 1 at level 10; i then counts up through ten cells, five
	// per row.
	if (_stateLevel == 0) {
		i = 0;
	} 
	if (_stateLevel == 1) {
		i = 10;
	}

	// Level 0 is always open. Any other level opens only when the one before it is complete;
	// otherwise it is drawn with the dark skin and a padlock, and its button result is ignored.
	if (i == 0) {
		// Cell width w = (tamX - tamX/5 - 4*tamX/30)/5 fits five buttons and four tamX/30 gaps
		// between tamX/10 side margins. Height h = (tamY - tamY/7 - tamY/6 - tamY/10 - 2w/3)/2
		// splits what is left after the title band, the Back button, the gaps and two star strips.
		// For a 1000 by 500 panel, w is about 133 and h about 103.
		if (GUI.Button(new Rect(posX+tamX/10,  posY + tamY/7, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString())) {
			// Choosing a level records it, banks the current level's coins, unpauses and loads the
			// scene by name.
			loadSaveData.saveCurrentLevel(i);
			saveDataRestartorChangeLevel ();
			setPauseFalse ();
			Application.LoadLevel (GameInformation.levelName [i]);
		}
		// The star strip sits right under the button, and each star is a third of the cell width.
		showStarLevel (i, posX+tamX/10, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	} else {
		if (GameInformation.levelComplete [i-1] == 1) {
			if (GUI.Button(new Rect(posX+tamX/10,  posY + tamY/7, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString())) {
				loadSaveData.saveCurrentLevel(i);
				saveDataRestartorChangeLevel ();
				setPauseFalse ();
				Application.LoadLevel (GameInformation.levelName [i]);
			}
			showStarLevel (i, posX+tamX/10, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2, (tamX-(tamX/10*2)-(tamX/30*4))/5);

		} else {
			GUI.skin = darkLevelSelect;
			GUI.Button(new Rect(posX+tamX/10,  posY + tamY/7, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString());
			showLockLevel(i, posX+tamX/10, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2, (tamX-(tamX/10*2)-(tamX/30*4))/5);
		}
	}
	// The next four cells repeat the pattern one column further right, each shifted by w +
	// tamX/30.
	i++;

	if (GameInformation.levelComplete [i-1] == 1) {
		if (GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)   +  tamX/30,  posY + tamY/7, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString())) {
			loadSaveData.saveCurrentLevel(i);
			saveDataRestartorChangeLevel ();
			setPauseFalse ();
			Application.LoadLevel (GameInformation.levelName [i]);
		}
		showStarLevel (i, posX+tamX/10  +  ((tamX-(tamX/10*2)-(tamX/30*4))/5)+  tamX/30, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	} else {
		GUI.skin = darkLevelSelect;
		GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)   +  tamX/30,  posY + tamY/7, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString());
		showLockLevel(i, posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)   +  tamX/30, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	}
	i++;

	if (GameInformation.levelComplete [i-1] == 1) {
		if (GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*2   +  tamX/30*2,  posY + tamY/7, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString())) {
			loadSaveData.saveCurrentLevel(i);
			saveDataRestartorChangeLevel ();
			setPauseFalse ();
			Application.LoadLevel (GameInformation.levelName [i]);
		}
		showStarLevel (i, posX+tamX/10  +  ((tamX-(tamX/10*2)-(tamX/30*4))/5)*2   +  tamX/30*2, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	} else {
		GUI.skin = darkLevelSelect;
		GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*2   +  tamX/30*2,  posY + tamY/7, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString());
		showLockLevel(i, posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*2   +  tamX/30*2, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	}
	i++;

	if (GameInformation.levelComplete [i-1] == 1) {
		if (GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*3   +  tamX/30*3,  posY + tamY/7, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString())) {
			loadSaveData.saveCurrentLevel(i);
			saveDataRestartorChangeLevel ();
			setPauseFalse ();
			Application.LoadLevel (GameInformation.levelName [i]);
		}
		showStarLevel (i, posX+tamX/10  +  ((tamX-(tamX/10*2)-(tamX/30*4))/5)*3  +  tamX/30*3, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	} else {
		GUI.skin = darkLevelSelect;
		GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*3   +  tamX/30*3,  posY + tamY/7, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString());
		showLockLevel(i, posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*3   +  tamX/30*3, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	}
	i++;

	if (GameInformation.levelComplete [i-1] == 1) {
		if (GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*4   +  tamX/30*4,  posY + tamY/7, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString())) {
			loadSaveData.saveCurrentLevel(i);
			saveDataRestartorChangeLevel ();
			setPauseFalse ();
			Application.LoadLevel (GameInformation.levelName [i]);
		}
		showStarLevel (i, posX+tamX/10  +  ((tamX-(tamX/10*2)-(tamX/30*4))/5)*4  +  tamX/30*4, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	} else {
		GUI.skin = darkLevelSelect;
		GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*4   +  tamX/30*4,  posY + tamY/7, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString());
		showLockLevel(i, posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*4   +  tamX/30*4, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	}
	i++;

	if (GameInformation.levelComplete [i-1] == 1) {
		// The second row starts below the first row's button and star strip, plus a tamY/30 gap.
		// At the sizes above it starts at about 336, against 171 for the first row.
		if (GUI.Button(new Rect(posX+tamX/10,  posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString())) {
			loadSaveData.saveCurrentLevel(i);
			saveDataRestartorChangeLevel ();
			setPauseFalse ();
			Application.LoadLevel (GameInformation.levelName [i]);
		}
		showStarLevel (i, posX+tamX/10, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))   + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	} else {
		GUI.skin = darkLevelSelect;
		GUI.Button(new Rect(posX+tamX/10,  posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString());
		showLockLevel(i, posX+tamX/10, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))   + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	}
	i++;

	if (GameInformation.levelComplete [i-1] == 1) {
		if (GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)   +  tamX/30,  posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString())) {
			loadSaveData.saveCurrentLevel(i);
			saveDataRestartorChangeLevel ();
			setPauseFalse ();
			Application.LoadLevel (GameInformation.levelName [i]);
		}
		showStarLevel (i, posX+tamX/10  +  ((tamX-(tamX/10*2)-(tamX/30*4))/5)+  tamX/30, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2)) + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, (tamX-(tamX/10*2)-(tamX/30*4))/5);

	} else {
		GUI.skin = darkLevelSelect;
		GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)   +  tamX/30,  posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString());
		showLockLevel(i, posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)   +  tamX/30, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2)) + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	}
	i++;

	if (GameInformation.levelComplete [i-1] == 1) {
		if (GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*2   +  tamX/30*2,  posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString())) {
			loadSaveData.saveCurrentLevel(i);
			saveDataRestartorChangeLevel ();
			setPauseFalse ();
			Application.LoadLevel (GameInformation.levelName [i]);
		}
		showStarLevel (i, posX+tamX/10  +  ((tamX-(tamX/10*2)-(tamX/30*4))/5)*2  +  tamX/30*2, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2)) + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	} else {
		GUI.skin = darkLevelSelect;
		GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*2   +  tamX/30*2,  posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString());
		showLockLevel(i, posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*2   +  tamX/30*2, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2)) + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	}
	i++;

	if (GameInformation.levelComplete [i-1] == 1) {
		if (GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*3   +  tamX/30*3,  posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString())) {
			loadSaveData.saveCurrentLevel(i);
			saveDataRestartorChangeLevel ();
			setPauseFalse ();
			Application.LoadLevel (GameInformation.levelName [i]);
		}
		showStarLevel (i, posX+tamX/10  +  ((tamX-(tamX/10*2)-(tamX/30*4))/5)*3  +  tamX/30*3, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2)) + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	} else {
		GUI.skin = darkLevelSelect;
		GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*3   +  tamX/30*3,  posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString());
		showLockLevel(i, posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*3   +  tamX/30*3, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2)) + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	}
	i++;

	if (GameInformation.levelComplete [i-1] == 1) {
		if (GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*4   +  tamX/30*4,  posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString())) {
			loadSaveData.saveCurrentLevel(i);
			saveDataRestartorChangeLevel ();
			setPauseFalse ();
			Application.LoadLevel (GameInformation.levelName [i]);
		}
		showStarLevel (i, posX+tamX/10  +  ((tamX-(tamX/10*2)-(tamX/30*4))/5)*4  +  tamX/30*4, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2)) + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	} else {
		GUI.skin = darkLevelSelect;
		GUI.Button(new Rect(posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*4   +  tamX/30*4,  posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, ((tamX-(tamX/10*2)-(tamX/30*4))/5), (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2))/2), i.ToString());
		showLockLevel(i, posX+tamX/10 + ((tamX-(tamX/10*2)-(tamX/30*4))/5)*4   +  tamX/30*4, posY + tamY/7 + (tamY - tamY/7 - tamY/6 - tamY/30*3 - (((tamX-(tamX/10*2)-(tamX/30*4))/5)/3*2)) + ((tamX-(tamX/10*2)-(tamX/30*4))/5)/3 + tamY/30, (tamX-(tamX/10*2)-(tamX/30*4))/5);
	}

	if (GameInformation.sex == 0) {
		GUI.skin = blueMenu;
	} else {
		GUI.skin = pinkMenu;
	}

	// Back returns to whichever screen opened the grid: the pause menu during play, or the end
	// menu after the level.
	if (GUI.Button(new Rect(posX+tamX/4, posY + tamY - tamY/30 - tamY/6, tamX-(tamX/4*2), tamY/6), strings.back[GameInformation.language])) {
		if (_state == state.selectLevel) {
			_state = state.pauseMenu;
		}
		if (_stateEnd == state.selectLevel) {
			_stateEnd = state.endMenu;
		}
	}

	if (GameInformation.sex == 0) {
		GUI.skin = blueLevelSelect;
	} else {
		GUI.skin = pinkLevelSelect;
	}

	// With only two pages, both arrows flip between them.
	if (GUI.Button(new Rect(posX-(tamX/12)/2, posY+tamY/2-(tamX/12)/2, tamX/12, tamX/12), arrowLeft)) {
		if (_stateLevel == 0) {
			_stateLevel = 1;
		} else {
			_stateLevel = 0;
		}

	}

	if (GUI.Button(new Rect(posX+tamX-(tamX/12)/2, posY+tamY/2-(tamX/12)/2, tamX/12, tamX/12), arrowRight)) {
		if (_stateLevel == 0) {
			_stateLevel = 1;
		} else {
			_stateLevel = 0;
		}

	}
}

public void showStarLevel(int i, float posX, float posY, float tamX) {
	// Three stars of side tamX/3 fill the strip under a level button: completed, all coins and on
	// time.
	if (GameInformation.levelComplete [i] == 1) {
		GUI.DrawTexture(new Rect(posX, posY, tamX/3, tamX/3), star);
	} else {
		GUI.DrawTexture(new Rect(posX, posY, tamX/3, tamX/3), starEmpty);
	}

	if (GameInformation.levelCollectedAllCoins [i] == 1) {
		GUI.DrawTexture(new Rect(posX + tamX/3, posY, tamX/3, tamX/3), star);
	} else {
		GUI.DrawTexture(new Rect(posX + tamX/3, posY, tamX/3, tamX/3), starEmpty);
	}

	if (GameInformation.levelOnTime [i] == 1) {
		GUI.DrawTexture(new Rect(posX + tamX/3*2, posY, tamX/3, tamX/3), star);
	} else {
		GUI.DrawTexture(new Rect(posX + tamX/3*2, posY, tamX/3, tamX/3), starEmpty);
	}
}

public void showLockLevel(int i, float posX, float posY, float tamX) {
	// The padlock takes the middle third of the strip, moved down by a tenth of its size.
	GUI.DrawTexture(new Rect(posX+tamX/3, posY+tamX/3/10, tamX/3, tamX/3), locked);
}

public void saveDataRestartorChangeLevel () {
	// The level's coin count is accepted only if it equals DebugC divided by DebugR. On a mismatch
	// the account is set to banned and the quotient is used as the count instead. In both cases
	// coins and DebugC are zeroed.
	if (GameInformation.coins == GameInformation.DebugC / GameInformation.DebugR) {
		GameInformation.coinsLastLevel = GameInformation.coins;

		GameInformation.coins = 0;
		GameInformation.DebugC = 0;
	} else {
		loadSaveData.setAccount ("banned");

		GameInformation.coinsLastLevel = GameInformation.DebugC / GameInformation.DebugR;

		GameInformation.coins = 0;
		GameInformation.DebugC = 0;
	}

	// Per-level counters restart so the next scene begins from zero.
	GameInformation.starsThisLevelCount = 0;
	GameInformation.starsColletedThisLevel = 0;
	GameInformation.coinsThisLevelCount = 0;

	int multiply = 1;

	// Owning the fourth item doubles the banked amount: 15 coins add 30 to the total.
	if (GameInformation.itemBought [3] == 1) {
		multiply = 2;
	}

	int coinsWithMult = GameInformation.coinsLastLevel * multiply;

	loadSaveData.addCoinsTotal(coinsWithMult);
}

public void showFreeCoinsButton() {
	float posX, posY, tamX, tamY;

	// The button is width/3.2 wide and a tenth of the height tall. It is drawn at x = tamX -
	// tamX/3, two thirds of its own width, so at width 1280 it spans 266.7 to 666.7, right of the
	// coin bar.
	posY = Screen.height / 40;
	tamX = Screen.width / 3.2f;
	posX = tamX;
	tamY = Screen.height / 10;

	GUI.skin = mainMenu;

	string txt = "";
	// A received survey advertises 750+ coins, and an available video 300+.
	if (GameInformation.pollfishStatus == "SurveyReceived") {
		txt = "750+ " + strings.freeCoins [GameInformation.language];
	} else if (adAvailable) {
		txt = "300+ " + strings.freeCoins [GameInformation.language];
	} else {
		txt = strings.freeCoins [GameInformation.language];
	}

	// The style toggles each second between ButtonMid and ButtonMidBlink, and both branches do the
	// same thing when pressed.
	if (Time.time % 2 < 1) {
		if (GUI.Button (new Rect (posX - tamX / 3, posY, tamX, tamY), txt, "ButtonMid")) {
			// Sets menuBackShop to 2, where the shop buttons set 1, logs the rewarded-ads count
			// and loads the start screen.
			GameInformation.menuBackShop = 2;
			GA.API.Design.NewEvent ("ButtonFreeCoins:" + Application.loadedLevelName + ":AdsWithReward", GameInformation.adsWithReward);
			Application.LoadLevel ("StartScreen");
		}
	} else {
		if (GUI.Button (new Rect (posX - tamX / 3, posY, tamX, tamY), txt, "ButtonMidBlink")) {
			GameInformation.menuBackShop = 2;
			GA.API.Design.NewEvent ("ButtonFreeCoins:" + Application.loadedLevelName + ":AdsWithReward", GameInformation.adsWithReward);
			Application.LoadLevel ("StartScreen");
		}
	}
}
}
