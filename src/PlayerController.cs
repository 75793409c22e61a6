/*
 * Each frame, reads the keyboard into moving and jetPack for Player to use. This happens only when
 * GameInformation.keyboard is set and pause is off; otherwise the fields keep their last values.
 */
using UnityEngine;



public class PlayerController : MonoBehaviour

{

    public bool jetPack;

    public Vector2 moving = new Vector2();

    public bool allowJet;
    public bool pause;

    void Update()
    {

        if (GameInformation.keyboard && !pause)
        {

            jetPack = false;

            // These are reset every frame so that releasing a key stops the movement.
            moving.x = moving.y = 0;



            if (Input.GetKey("x"))
            {

                GetComponent<Player>().PlayerAttackAnimation();



            }



            if (Input.GetKey("right"))
            {

                moving.x = 1;

            }
            else if (Input.GetKey("left"))
            {

                moving.x = -1;

            }



            if (Input.GetKey("up"))
            {

                moving.y = 1;

            }
            else if (Input.GetKey("down"))
            {

                moving.y = -1;

            }



            if (Input.GetKey("z"))
            {

                // The jetpack needs allowJet, or an itemBought[0] equal to 1. It forces moving.y
                // to 1, which overrides the down key.
                if (allowJet || GameInformation.itemBought[0] == 1)
                {

                    moving.y = 1;

                    jetPack = true;

                }



            }

        }

    }

}
