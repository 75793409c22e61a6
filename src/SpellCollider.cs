/*
 * Projectile hit: touching a DeadlyMob that still reports mobAlive calls LoadDestroyObject on it.
 * Hitting anything not tagged Player destroys the projectile, so touching the player leaves it
 * intact.
 */
using UnityEngine;



public class SpellCollider : MonoBehaviour {

    // Use this for initialization

    void Start () {

	

	}

	// Update is called once per frame

	void Update () {

	

	}



    void OnCollisionEnter2D (Collision2D target) {

        if (target.gameObject.tag == "DeadlyMob" && target.gameObject.GetComponent<MobControl>().mobAlive) {



            target.gameObject.GetComponent<MobControl>().LoadDestroyObject();
       

        }



        if (target.gameObject.tag != "Player") {

            Destroy(gameObject);

        }



    }



}
