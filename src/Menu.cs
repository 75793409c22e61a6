/*
 * Draws an immediate-mode GUI box with two buttons that load the tutorial scene or the first grass
 * level.
 */
using UnityEngine;



public class Menu : MonoBehaviour

{

    void OnGUI()

    {

        GUI.Box(new Rect(10, 10, 100, 90), "Loader Menu");

        if (GUI.Button(new Rect(20, 40, 80, 20), "Tutorial"))

            Application.LoadLevel("LevelTutorial");

        if (GUI.Button(new Rect(20, 70, 80, 20), "Level 1 - Grass"))

            Application.LoadLevel("Level1Grass");

    }

}
