using UnityEngine;



public class GhostScript : MonoBehaviour {

    // Use this for initialization

    void Start () {

	    }

	// Update is called once per frame

	void Update () {

      // The ghost drifts up and right diagonally at 0.5 units per second on each axis.
      transform.Translate(0.5f *Time.deltaTime,0.5f *Time.deltaTime,0);

	}

}
