/*
 * Shows a level-specific hint panel in the upper left until timeDelay seconds pass after Start or
 * the target's PlayerController reports a pause. Update only ever moves _stage from 0 to 1, so
 * once hidden the panel never comes back; OnGUI draws it only while the stage is still 0.
 */
using UnityEngine;

public class ExplainLevel : MonoBehaviour {

	public GUISkin blueMenu;
	public GUISkin pinkMenu;
	public GUISkin textDescription;
	public GameObject target;
	public float initialTime;
	public string typeLevel;
	//
	// stage -1 = nada, 0 = iniciando explicacao, 1 = terminando explicacao
	//
	private int _stage = 0;
	public Strings strings = new Strings();
	public int timeDelay = 8;
	
	
	// Use this for initialization
	void Start () {
		initialTime = Time.time;
		// Integer division scales the font to the screen, e.g. a 1080-pixel-high screen gives a
		// 43-point font.
		textDescription.label.fontSize = Screen.height/25;
	}
	
	// Update is called once per frame
	void Update () {
		if(target != null && target.GetComponent<PlayerController>().pause) {
			_stage = 1;
		}
		if(Time.time >= initialTime + timeDelay) {
			_stage = 1;
		}
	}

	void OnGUI() {
		if(_stage == 0) {
			ShowLevelInfo();	
		}
	}

	public void ShowLevelInfo() {
		if(GameInformation.sex == 0) {
			GUI.skin = blueMenu;
		} else {
			GUI.skin = pinkMenu;
		}
		
		// The top edge is width/20 + width/40*2, which is 192 pixels on a 1920-wide screen.
		GUI.Box(new Rect(Screen.width/40, Screen.width/20 + Screen.width/40*2, Screen.width/2, Screen.height/4),string.Empty);
		GUI.Box(new Rect(Screen.width/40, Screen.width/20 + Screen.width/40*2, Screen.width/2, Screen.height/4),string.Empty);
		GUI.skin = textDescription;
		// Any other typeLevel leaves the box without text.
		if(typeLevel == "Ice") {
			GUI.Label(new Rect(Screen.width/40, Screen.width/20 + Screen.width/40*2, Screen.width/2, Screen.height/4), strings.explainIce[GameInformation.language]);
		}
		if(typeLevel == "Moon") {
			GUI.Label(new Rect(Screen.width/40, Screen.width/20 + Screen.width/40*2, Screen.width/2, Screen.height/4), strings.explainMoon[GameInformation.language]);
		}
		if(typeLevel == "Cave") {
			GUI.Label(new Rect(Screen.width/40, Screen.width/20 + Screen.width/40*2, Screen.width/2, Screen.height/4), strings.explainCave[GameInformation.language]);
		}
	}
		
}
