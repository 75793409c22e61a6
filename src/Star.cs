/*
 * Collectible star worth five coins. Start counts one star and five coins toward the level totals.
 * The first Player trigger contact plays a sound and credits five coins, five times DebugR and one
 * collected star. Update then spins the star for 1.5 seconds and destroys it.
 */
using UnityEngine;



public class Star : MonoBehaviour

{

    public AudioClip coinSound;

    bool done;

    bool done2;
    bool spinStarted;
    float time;


    void Start()
    {

        GameInformation.starsThisLevelCount++;
        GameInformation.coinsThisLevelCount+=5;

    }



    void Update()
    {

        if (done && !done2)
        {
            if (!spinStarted)
            {

                spinStarted = true;
                // The spin's start time is taken on the first Update after collection, so the 1.5
                // seconds are counted from that point.
                time = Time.time;
            }
            transform.RotateAround(new Vector3(0,1,0), 20 * Time.deltaTime);
            if (Time.time > time + 1.5f)
            {
                Destroy(this.gameObject);
            }
        }
    }

    void DestroyCoin(Collider2D target)
    {

        if (target.gameObject.tag == "Player" && !done)
        {

            PlayCoinSound();

            GameInformation.coins += 5;
            GameInformation.DebugC += GameInformation.DebugR * 5;
            GameInformation.starsColletedThisLevel++;
            done = true;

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
