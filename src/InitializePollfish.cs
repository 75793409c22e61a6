/*
 * Starts the Pollfish plugin when enabled and again on each resume from pause. While the app is
 * paused it freezes game time. The Escape key is passed to Pollfish.ShouldQuit.
 */
using UnityEngine;




public class InitializePollfish: MonoBehaviour 
{
	private string 		appDeveloperKey = "YOUR_POLLFISH_API_KEY";   
	private Position	pollfishPosition = Position.BOTTOM_RIGHT;                   
	private bool		debugMode = false;						
	private bool 		customMode = true;                  					
	private int			padding = 10; 
    /// <summary>
    /// OnApplicationPause sets this, and every Update reads it to choose a Time.timeScale of 0 or
    /// 1.
    /// </summary>
    private bool ispaused;

    void OnApplicationPause(bool pause)
    {
        Debug.Log("PollfishDemo - OnApplicationPaused: " + pause);
        if (pause) 
        {ispaused = true;// game paused
        
        } else 
        {ispaused = false; // resume the game
           
           // Because this runs on every resume, Pollfish is initialised once in OnEnable and once
           // more after each pause/resume cycle.
           Pollfish.PollfishInitFunction((int) pollfishPosition, padding, appDeveloperKey, debugMode, customMode);
		 
        }
    }

	
 
    public void Update()
    {
             if (Input.GetKeyDown(KeyCode.Escape))
             {
                Pollfish.ShouldQuit();

            }

         if (!ispaused)
         {Time.timeScale = 1; }

         if (ispaused)
         { Time.timeScale = 0; }

       
    }  
	// Use this for initialization
	public void OnEnable () 
	{
		Debug.Log("PollfishDemo - onEnabled called");

        appDeveloperKey = "YOUR_POLLFISH_API_KEY";
	    Pollfish.PollfishInitFunction((int) pollfishPosition, padding, appDeveloperKey, debugMode, customMode);


	}

}
