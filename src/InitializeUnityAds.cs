/*
 * Initializes Unity Ads in Awake with precaching allowed when the platform supports ads; otherwise
 * it only logs a message.
 */
using UnityEngine;

using UnityEngine.Advertisements;



public class InitializeUnityAds : MonoBehaviour {



    // Use this for initialization

    void Awake () {

        if (Advertisement.isSupported)
        {

            Advertisement.allowPrecache = true;

            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false); 

        }
        else
        {

            Debug.Log("Platform not supported");

        }

	}
	


}
