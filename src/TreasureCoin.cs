/*
 * Chest that, when Toggle receives true, destroys itself and spawns totalCoins copies of Coins at
 * its position. Each copy gets a random sideways force from -50 to 49 and an upward force from 100
 * to 399.
 */
using UnityEngine;



public class TreasureCoin : MonoBehaviour {

    public Coins coins;

    public int totalCoins = 5;


    // Use this for initialization
    void Start () {

	    }

	// Update is called once per frame

	void Update () {

	    }

    public void Toggle(bool value)
    {
        if (value)
        {

            Open();

        }

    }



    public void Open()
    {

       OpenChest();

    }

    public void OpenChest(){

                  

    Transform tt = transform;

        // Destroy takes effect only at the end of the frame, so the loop can still read tt's
        // position.
        Destroy(gameObject);

        for (int i = 0; i < totalCoins; i++)
        { 

            Coins go = Instantiate(coins, tt.position, Quaternion.identity) as Coins;

            go.rigidbody2D.AddForce(Vector3.right * Random.Range(-50, 50));

            go.rigidbody2D.AddForce(Vector3.up * Random.Range(100, 400));

        }
    }

    }
