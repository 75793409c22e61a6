/*
 * Moves an object back and forth along x within distance of its start, beginning leftward. With
 * DeveVirar set, the scale is replaced with fixed values: y stays at -1, and x is -1 while heading
 * right or 1 while heading left.
 */
using UnityEngine;



public class UpsideLeftMovingPlatform : MonoBehaviour {

    public float directionSpeed = 1;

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

        if (origX - transform.position.x > distance) {

            useSpeed =  directionSpeed;

    if(DeveVirar){

                transform.localScale = new Vector3(-1,-1,1);

            }

        }

        else if (origX - transform.position.x < -distance)
        {

            useSpeed = -directionSpeed;
    
    if(DeveVirar){
   
            transform.localScale = new Vector3(1,-1,1);


    }

    }

        transform.Translate(useSpeed * Time.deltaTime, 0, 0);// Desta forma directionSpeed representa a velocidade.

		
	}

}
