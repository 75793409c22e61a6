using UnityEngine;



public class IceCollider : MonoBehaviour {

    // Use this for initialization

    void Start () {

	

	}

	// Update is called once per frame

	void Update () {

	

	}

    void OnCollisionEnter2D(Collision2D target)
    {

        // Reacts only to the player when item 1 was bought; the branch does nothing.
        if (target.gameObject.tag == "Player" && GameInformation.itemBought[1] == 1) 
        {
        } 


    }

}
