/*
 * Runs a step-by-step tutorial as a stage machine. Start pauses the game and asks whether to play
 * it, unless the first level is already complete. Update advances the stage when the player moves,
 * jumps and collects coins, after a timed enemy hint, and when the player reaches the end; OnGUI
 * draws the panel for the current stage. It shares state with GameUI through tutorialBlock and
 * _stateEnd, and with PlayerController through pause and Time.timeScale.
 */
using UnityEngine;

public class ExplainTutorial : MonoBehaviour {

	public Texture2D uiCoin;
	public Texture2D enemy;
	public GUISkin blueMenu;
	public GUISkin pinkMenu;
	public GUISkin textDescription;
	public GUISkin defaultBlue;
	public GUISkin defaultPink;
	public GameObject target;
	public float initialTime;
	//
	// stage -1 = nada, 0 = perguntando se vai jogar tutorial, 1 = mostrando analogico, 2 = mostrando botao de pulo
	// 3 = ensinando coletar moedas, 4 = ensinando inimigo, 5 = nada
	//
	private int _stage = 0;
	public Strings strings = new Strings();
	public int timeDelay = 8;
	
	
	// Use this for initialization
	void Start () {
		if(target != null) {
			// A completed first level skips the tutorial: stage -1 matches no branch in Update or
			// OnGUI.
			if(GameInformation.levelComplete[0] == 1) {
				_stage = -1;
			}else if(!target.GetComponent<PlayerController>().pause) {
				// Freezing time holds the game still until a button in askTutorial calls
				// setPauseFalse.
				target.GetComponent<PlayerController>().pause = true;
				Time.timeScale = 0f;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(_stage == 0) {
			// Set again every frame while the question is open; either answer button clears it.
			GetComponent<GameUI>().tutorialBlock = true;
		}
        // These are sequential ifs, so a stage raised by one check can be advanced by the next in
        // the same frame, e.g. nonzero moving.x and moving.y together pass stages 1 and 2 at once.
        if (_stage == 1 && target != null && target.GetComponent<PlayerController>().moving.x != 0)
        {
            _stage++;
        }
        if (_stage == 2 && target != null && target.GetComponent<PlayerController>().moving.y != 0)
        {
            _stage++;
        }
        // Three or more coins end the coin hint, and resetting initialTime starts the timer for
        // the enemy hint.
        if(_stage == 3 && GameInformation.coins > 2) {
			_stage++;
			initialTime =  Time.time;
		}
		// The enemy hint stays for timeDelay seconds (8 by default); stage 5 then draws nothing
		// while waiting for Player.end.
		if(_stage == 4 && Time.time >= initialTime + timeDelay) {
			_stage++;
		}
		if(_stage == 5 && target.GetComponent<Player>().end) {
			_stage = 6;
		}

		if(_stage == 6) {
		   // Stays in the star explanation until GameUI leaves the end menu. Stage 7 then hides all
		   // tutorial GUI.
		   if(GetComponent<GameUI>()._stateEnd == state.endMenu) {
			  return;
		   } else {
			  _stage = 7;
		   }
		}
	}
	
	/// <summary>
	/// Stages -1, 5 and 7 draw nothing.
	/// </summary>
	void OnGUI() {
		if(_stage == 0) {
			askTutorial();
		}else if(_stage == 1) {
			showController();
		}else if(_stage == 2) {
			showJumpButton();
		}else if(_stage == 3) {
			showCoins();
		}else if(_stage == 4) {
			showEnemy();
		}else if(_stage == 6){
			endMenu();
		}
	}
	
	public void askTutorial() {
		// Integer division centres the dialog, e.g. on a 1200x900 screen it sits at (300,300) with
		// size 600x300.
		float x = Screen.width/4;
		float y =  Screen.height/3;
		float w = Screen.width/2;
		float h = Screen.height/3;

		if(GameInformation.sex == 0) {
			GUI.skin = defaultBlue;
		} else {
			GUI.skin = defaultPink;
		}
		GUI.Box(new Rect(x,y,w,h),string.Empty);
		GUI.Box(new Rect(x,y,w,h), strings.askTutorial[GameInformation.language]);
		// Two buttons share the width minus three w/20 margins: for w = 600 each is (600-90)/2 =
		// 255 wide, the first at x+30 and the second at x+315.
		if(GUI.Button(new Rect(x+w/20,y+h/3,(w - w/20*3)/2, h/3), strings.yes[GameInformation.language])) {
			_stage = 1;
			GetComponent<GameUI>().tutorialBlock = false;
			setPauseFalse();
		}
		
		if(GUI.Button(new Rect(x+(w - w/20*3)/2+w/20*2,y+h/3,(w - w/20*3)/2,h/3),strings.no[GameInformation.language])) {
			_stage = -1;
			GetComponent<GameUI>().tutorialBlock = false;
			setPauseFalse();
		}
	}
	
	public void showController() {
		if(GameInformation.sex == 0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		// Anchored to the bottom-left corner, lifted by its own height plus width/10 and margins
		// of width/40.
		GUI.Box(new Rect(Screen.width/40, Screen.height - (Screen.width/10+Screen.height/6 + Screen.width/40*2 + Screen.width/40/1.8f), Screen.width/3, Screen.height/6),string.Empty);
		GUI.skin = textDescription;
		GUI.Label(new Rect(Screen.width/40, Screen.height - (Screen.width/10 + Screen.height/6 + Screen.width/40*2 + Screen.width/40/1.8f), Screen.width/3, Screen.height/6), strings.explainController[GameInformation.language]);
	}
	
	public void showJumpButton() {
		if(GameInformation.sex == 0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		// Mirrors the controller hint on the bottom-right side, a width/40 margin from the right
		// edge.
		GUI.Box(new Rect((Screen.width - Screen.width/40) - Screen.width/3, Screen.height - (Screen.height/6 + Screen.width/8 + Screen.width/40*2), Screen.width/3, Screen.height/6),string.Empty);
		GUI.skin = textDescription;
		GUI.Label(new Rect((Screen.width - Screen.width/40) - Screen.width/3, Screen.height - (Screen.height/6 + Screen.width/8 + Screen.width/40*2), Screen.width/3, Screen.height/6), strings.explainJumpButton[GameInformation.language]);
	}
	
	public void showCoins() {
		if(GameInformation.sex == 0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		GUI.Box(new Rect(Screen.width/40, (Screen.width/20+Screen.width/40*2), Screen.width/3, Screen.height/6),string.Empty);
		GUI.skin = textDescription;
		GUI.Label(new Rect(Screen.width/40, (Screen.width/20 + Screen.width/40*2), Screen.width/3, Screen.height/6), strings.explainCoin[GameInformation.language]);
	}
	
	public void showEnemy() {
		float x = Screen.width/5;
		float y = Screen.height/5;
		float w = Screen.width*3/5;
		float h = Screen.height/5;
		if(GameInformation.sex == 0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		GUI.Box(new Rect(x, y, w, h),string.Empty);
		// The picture is 0.8h tall and 0.8h/0.8 = h wide, e.g. 144x180 for h = 180; the label then
		// starts after it plus two w/20 margins and fills the rest.
		GUI.DrawTexture(new Rect(x+w/20, y+h/10,(h - h/10*2)/0.8f, h - h/10*2), enemy);
		GUI.skin = textDescription;
		GUI.Label(new Rect(x+w/20*2+(h - h/10*2)/0.8f, y+h/10, w - (w/20*3+(h - h/10*2)/0.8f), h - h/10*2), strings.explainEnemy[GameInformation.language]);
	}
	
	public void endMenu() {
		// A strip across the bottom quarter of the screen, centred with width/7 on each side.
		float w = Screen.width*5/7;
		float h = Screen.height/4;
		float x = Screen.width/7;
		float y = Screen.height*3/4;

		if(GameInformation.sex == 0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		GUI.Box(new Rect(x, y+h/10, w,h - h/10*2),string.Empty);
		GUI.skin = textDescription;
		GUI.Label(new Rect(x, y + h/10, w, h - h/10*2), strings.explainStars[GameInformation.language]);
	}
	
	public void setPauseFalse() {
		// Resumes play and restores normal time; without a target neither changes and only a log
		// line is written.
		if(target != null) {
			 target.GetComponent<PlayerController>().pause = false;
			 Time.timeScale = 1f;
		}else {
			Debug.Log("Nenhum Target no GameUI");
		}
	}
	
}
