using UnityEngine;



public class MovingPlatform : MonoBehaviour {

    public float directionSpeed = 9;

    public float distance = 10;

    float useSpeed;

    float origY;

    // Use this for initialization

    void Start () {

        origY = transform.position.y;

        useSpeed = -directionSpeed;

    }

	// Update is called once per frame

	void Update () {

        // Moves down first, then bounces within distance above and below its starting height.
        if (origY - transform.position.y > distance) {

            useSpeed =  directionSpeed;


        }

        else if (origY - transform.position.y < -distance)
        {

            useSpeed = -directionSpeed;

    }

      transform.Translate(0, useSpeed * Time.deltaTime, 0);// Desta forma directionSpeed representa a velocidade.

		
	}

}
