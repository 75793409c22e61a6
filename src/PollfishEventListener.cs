/*
 * Receives Pollfish survey callbacks. Awake registers this object's name with Pollfish and keeps
 * the object across scene loads. OnEnable adds handlers for eight events and OnDisable removes
 * them. Survey handlers hide the panel and record status strings in GameInformation. An opened
 * survey freezes game time through Update until it closes, and shouldQuit exits the app.
 */
using UnityEngine;



public class PollfishEventListener : MonoBehaviour
{
    private bool ispaused;

		void Awake ()
		{
			Pollfish.SetEventObjectPollfish (gameObject.name);
			Debug.Log ("UnitySendMessage to object with name: " + gameObject.name);
			// Keeps the listener, along with its event subscriptions, alive across scene changes.
			DontDestroyOnLoad (this);
		}

       public void Update()
    {

        //if game not paused, keep it Running at maximum speed
        if (!ispaused)
        {
            Time.timeScale = 1;
       }

        //if game IS paused, Time.TimeScale to 0, this pauses the simulation
        if (ispaused)
        {
            Time.timeScale = 0;
        }
    }
	
	public void OnEnable() {
        Pollfish.surveyCompletedEvent += surveyCompleted;
        Pollfish.surveyOpenedEvent += surveyOpened;
        Pollfish.surveyClosedEvent += surveyClosed;
		Pollfish.surveyReceivedEvent += surveyReceived;
		Pollfish.surveyNotAvailableEvent += surveyNotAvailable;
		Pollfish.userNotEligibleEvent += userNotEligible;
		Pollfish.shouldQuitEvent+=shouldQuit;
		Pollfish.shouldNotQuitEvent+=shouldNotQuit;
	}
	
	/// <summary>
	/// This mirrors OnEnable, so the static Pollfish events stop holding handlers of a disabled or
	/// destroyed listener.
	/// </summary>
	public void OnDisable() {
                Pollfish.surveyCompletedEvent -= surveyCompleted;
                Pollfish.surveyOpenedEvent -= surveyOpened;
                Pollfish.surveyClosedEvent -= surveyClosed;
				Pollfish.surveyReceivedEvent -= surveyReceived;
				Pollfish.surveyNotAvailableEvent -= surveyNotAvailable;
				Pollfish.userNotEligibleEvent -= userNotEligible;
				Pollfish.shouldQuitEvent -= shouldQuit;
				Pollfish.shouldNotQuitEvent -= shouldNotQuit;

	}

    public void shouldQuit()
    {
        Application.Quit();
    }

    public void shouldNotQuit()
    {
    }
	
	public void surveyCompleted(string playfulSurveyAndSurveyPrice) {
        Pollfish.HidePollfish();
        GameInformation.pollfishStatus = "SurveyCompleted";
    }

	public void surveyReceived(string playfulSurveyAndSurveyPrice) {
        Pollfish.HidePollfish();
        GameInformation.pollfishStatus = "SurveyReceived";
	}

	public void surveyOpened() {
        GameInformation.pollfishOpenStatus = "SurveyOpened";
        // Update reads this every frame and sets Time.timeScale to 0, which stops physics and
        // time-scaled motion while the survey is open.
        ispaused = true;
    }
	
	public void surveyClosed() {
        GameInformation.pollfishOpenStatus = "SurveyClosed";
        ispaused = false;
	}

	public void surveyNotAvailable() {
	}

	public void userNotEligible() {
	}

	
}
