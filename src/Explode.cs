/*
 * Decides whether the player kills a mob or dies. Touching a live DeadlyMob trigger calls
 * LoadDestroyObject on the mob and bounces the player upward. Touching a Deadly object, or
 * colliding with a live DeadlyMob, runs OnExplode instead. OnExplode spawns the Ghost, marks the
 * Player component dead and stores the killer's name in GameInformation.diedLastLevel.
 */
using UnityEngine;



public class Explode : MonoBehaviour {

    public Transform Ghost;

    public float waitTime=5;

    bool deathanimation;

    bool playerKillingMob;

    bool playerAlive = true;

	// Use this for initialization

	void Start () {

        deathanimation = false;

	}
	
	// Update is called once per frame

	void Update () {

	

	}


  

      void OnTriggerEnter2D(Collider2D target)
  {
     
        if (target.gameObject.tag == "DeadlyMob" && playerAlive && target.gameObject.GetComponent<MobControl>().mobAlive)
        {
            playerKillingMob = true;
            target.gameObject.GetComponent<MobControl>().LoadDestroyObject();
            // Vertical velocity is zeroed before the upward impulse of 5, so the bounce height
            // does not depend on how fast the player was falling.
            this.rigidbody2D.velocity = new Vector2(this.rigidbody2D.velocity.x, 0f);
            this.rigidbody2D.AddForce(new Vector2(0f, 5f), ForceMode2D.Impulse);
            playerKillingMob = false;
        }
    if(target.gameObject.tag == "Deadly" && !playerKillingMob )
    {
      OnExplode(target.gameObject);
    }

  }



      void OnCollisionEnter2D(Collision2D target)
  {
    if(target.gameObject.tag == "Deadly" && !playerKillingMob)
    {
        OnExplode(target.gameObject); 
    }

    
        

        if (target.gameObject.tag == "DeadlyMob" && !playerKillingMob && target.gameObject.GetComponent<MobControl>().mobAlive)
        {
            OnExplode(target.gameObject);


        }
    }

    public void OnExplode(GameObject target)
    {
        playerAlive = false;
        // Repeated hits spawn only one Ghost, but playerAlive is cleared on each hit.
        if (!deathanimation)
        {
            Instantiate(Ghost, transform.position, Quaternion.identity);

            deathanimation = true;
            GetComponent<Player>().dead = true;
            GameInformation.diedLastLevel = target.name;
        }
    }

}
