/*
 * Moves an object back and forth along x within distance of its starting x, starting leftward.
 * With DeveVirar set, it flips the sign of the x scale at each turn.
 */
using UnityEngine;



public class LeftMovingPlataform : MonoBehaviour {

    public float directionSpeed = 2;

    public float distance = 2;

    float useSpeed;

    float origX;

    public bool DeveVirar;

    // Use this for initialization

    void Start () {

        origX = transform.position.x;

        useSpeed = -directionSpeed;

    }

	// Update is called once per frame

	void Update () {

        // Example: with origX 0 and distance 2, the speed turns positive once x goes below -2, and
        // turns negative again once x goes above 2.
        if (origX - transform.position.x > distance) {

            useSpeed =  directionSpeed;

    if(DeveVirar){

                float mP = transform.localScale.x;

                // This forces a negative x scale while heading right and keeps the scale's size.
                if (mP > 0) {
                    mP = -mP;
                }

                transform.localScale = new Vector3(mP,transform.localScale.y,1);
            }

        }

        else if (origX - transform.position.x < -distance)
        {

            useSpeed = -directionSpeed;
    
    if(DeveVirar){
   
     float mP = transform.localScale.x;
                if (mP < 0) {
                    mP = -mP;
                }
             transform.localScale = new Vector3(mP,transform.localScale.y,1);


    }

    }

        transform.Translate(useSpeed * Time.deltaTime, 0, 0);// Desta forma directionSpeed representa a velocidade.

		
	}

}
