/*
 * Collectible coin: Start adds it to the level's coin total, and the first Player-tagged trigger
 * contact plays a sound, adds one coin, adds DebugR to DebugC and destroys the coin.
 */
using UnityEngine;



public class Coins : MonoBehaviour

{

    public AudioClip coinSound;

    bool done;



    void Start()
    {

      GameInformation.coinsThisLevelCount++;

    }



    void Update()
    {

    }



    void DestroyCoin(Collider2D target)
    {

        if (target.gameObject.tag == "Player" && !done)
        {

            // This is set first so that a second trigger arriving before Destroy takes effect
            // cannot count the coin again.
            done = true;

            PlayCoinSound();

            GameInformation.coins ++;

            GameInformation.DebugC += GameInformation.DebugR;

            Destroy(gameObject);

        }

    }



    void OnTriggerEnter2D(Collider2D target)
    {

        DestroyCoin(target);

    }



    void PlayCoinSound()
    {

        if (coinSound)
        {

            AudioSource.PlayClipAtPoint(coinSound, transform.position, 0.3f);

        }

    }



}
