using UnityEngine;



public class EndLevel : MonoBehaviour

{

    // The goal of a level: LoadScene sees Player.end on its next Update and saves the results.
    void OnTriggerEnter2D(Collider2D target)
    {

        if (target.gameObject.tag == "Player")
        {

            target.gameObject.GetComponent<Player>().end = true;

        }

    }

}
