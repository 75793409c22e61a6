/*
 * Moves an object back and forth along x within distance of its starting x, starting leftward.
 * With DeveVirar set, the x scale is made positive while heading right and negative while heading
 * left.
 */
using UnityEngine;



public class RightMoving : MonoBehaviour {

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

        // When origX minus the current x exceeds distance, the object is more than distance to the
        // left and turns right. The else branch turns it left once it is past distance on the
        // right.
        if (origX - transform.position.x > distance) {

            useSpeed =  directionSpeed;

            if(DeveVirar){

                float mP = transform.localScale.x;

                if (mP < 0) {
                    mP = -mP;
                }
                transform.localScale = new Vector3(mP, transform.localScale.y, 1);

            }

        }

        else if (origX - transform.position.x < -distance)
        {



            useSpeed = -directionSpeed;
            if (DeveVirar)
            {

                float mP = transform.localScale.x;
                if (mP > 0)
                {
                    mP = -mP;
                }
                transform.localScale = new Vector3(mP, transform.localScale.y, 1);
            }

        }

        transform.Translate(useSpeed * Time.deltaTime, 0, 0);// Desta forma directionSpeed representa a velocidade.

		
	}

}
