/*
 * Turns PlayerController's moving vector and jetPack flag into 2D physics forces on each
 * FixedUpdate. These cover horizontal force with reduced air control, ground jumps, a double jump
 * that needs itemBought[2], a fuel-limited jetpack, and the AnimState animator value. Start scales
 * the speed caps, jump force and fuel from upgradeBought. Trigger contact with objects on layer 9
 * sets ground state. Colliding with a Platform-tagged object makes it the player's parent, so the
 * player moves along with it.
 */
using UnityEngine;



public class Player : MonoBehaviour
{

    public Vector2 maxVelocity;

    public bool standing;

    public bool isGrounded;

    public float fuel;

    public float speed = 10;

    public float jetSpeed = 15;

    public float airSpeedMult = 0.3f;

    public float jumpForce = 7.5f;

    public bool end;

    public bool dead;

    public bool allowDoubleJump;

    bool doubleJump = true;

    /// <summary>
    /// The value is 0 after landing or after a double jump, 1 after a ground jump while up is held,
    /// and 2 once up is released in the air. Only a value of 2 allows the double jump.
    /// </summary>
    int doubleJumpState;



    PlayerController controller;



    Animator animator;

    public GameObject FireballPrefab;



    // Use this for initialization

 



    void Start()
    {
        GameInformation.keyboard = false;
        GameInformation.touchScreen = true;

        controller = GetComponent<PlayerController>();
        animator = GetComponent<Animator>();
        // Each level of upgradeBought[1] adds 20% to both caps. Example: level 2 gives 3 * 1.4 =
        // 4.2 and 5 * 1.4 = 7.
        maxVelocity = new Vector2(3 * (1 + GameInformation.upgradeBought[1] / 5f), 5 * (1 + GameInformation.upgradeBought[1] / 5f));

        // Example: an upgradeBought[2] of 3 turns 7.5 into 7.5 + 7.5 * 0.3 = 9.75.
        jumpForce = jumpForce + jumpForce * (GameInformation.upgradeBought[2] / 10f);

        // Example: level 2 gives 20 + 40 = 60 fuel. Each jetpack step spends 0.2, so that lasts
        // 300 physics steps.
        fuel = 20 + 20 * GameInformation.upgradeBought[0];


    }



    // Update is called once per frame

    void FixedUpdate()
    {



        float Xspeed = 0;

        float Yspeed = 0;



        float curVelocityX = Mathf.Abs(this.rigidbody2D.velocity.x);

        float curVelocityY = Mathf.Abs(this.rigidbody2D.velocity.y);



        // Here "standing" means having almost no vertical speed, not touching the ground. It
        // decides whether horizontal force is applied in full or scaled by airSpeedMult.
        if (curVelocityY < 0.2f) standing = true; else standing = false;



        if (controller.moving.x != 0)
        {

            // Force is added only while speed is below the cap, so the cap limits acceleration
            // instead of clamping velocity.
            if (curVelocityX < maxVelocity.x)
            {

                Xspeed = standing ? speed * controller.moving.x : speed * controller.moving.x * airSpeedMult;

                transform.localScale = new Vector3(Xspeed > 0 ? 1 : -1, 1, 1);
            }

            if (isGrounded)
            {
                animator.SetInteger("AnimState", 1);
            }
            else if (!controller.jetPack)
            {
                animator.SetInteger("AnimState", 3);
            }
        }
        else
        {
            animator.SetInteger("AnimState", 0);
        }

        if (controller.moving.y > 0)
        {

            if (curVelocityY < maxVelocity.y)
            {
                if (controller.jetPack && fuel > 0)
                {
                    fuel -= 0.2f;

                    Yspeed = jetSpeed * controller.moving.y;
                    animator.SetInteger("AnimState", 2);

                }
                else if (isGrounded)
                {


                    Yspeed = jumpForce * controller.moving.y;
                    doubleJumpState = 1;

                    if (curVelocityY < 1)
                    {
                        this.rigidbody2D.AddForce(new Vector2(0f, Yspeed), ForceMode2D.Impulse);
                    }

                    isGrounded = false;
                    animator.SetInteger("AnimState", 3);


                }
                else if (doubleJump && doubleJumpState == 2 && GameInformation.itemBought[2] == 1)
                {




                    doubleJump = false;
                    doubleJumpState = 0;

                    isGrounded = false;
                    Yspeed = jumpForce * controller.moving.y;
                    // Zeroing vertical velocity first makes the double jump reach the same height
                    // whether the player is falling or rising.
                    this.rigidbody2D.velocity = new Vector2(this.rigidbody2D.velocity.x, 0f);
                    this.rigidbody2D.AddForce(new Vector2(0f, Yspeed), ForceMode2D.Impulse);
                    animator.SetInteger("AnimState", 3);




                }
            }
            else if (rigidbody2D.velocity.y < 0 && controller.jetPack && fuel > 0)
            {
                fuel -= 0.2f;

                Yspeed = jetSpeed * controller.moving.y;
                animator.SetInteger("AnimState", 2);

            }

        }
        else
        {
            if (doubleJumpState == 1)
            {
                doubleJumpState = 2;

            }

        }


        if (!isGrounded && !controller.jetPack)
            animator.SetInteger("AnimState", 3);

        // The jetpack's Yspeed takes effect here as a continuous force. A jump's Yspeed was
        // already applied as an impulse and is added here once more.
        rigidbody2D.AddForce(new Vector2(Xspeed, Yspeed));





    }



    public void PlayerAttackAnimation()
    {
        animator.SetInteger("AnimState", 4);

    }

    public void PlayerAttacks()
    {


        Vector3 pos = new Vector3(transform.localScale.x > 0 ? 1 : -1, 0, 0);

        GameObject bullet = Instantiate(FireballPrefab, transform.position + pos, transform.rotation) as GameObject;
        // The impulse of 10 is scaled by localScale.x, which FixedUpdate sets to 1 or -1, so the
        // fireball flies the way the player faces.
        bullet.rigidbody2D.AddForce(new Vector2(10f * transform.localScale.x, 0), ForceMode2D.Impulse);
        bullet.transform.localScale = new Vector3(transform.localScale.x > 0 ? bullet.transform.localScale.x : -bullet.transform.localScale.x, bullet.transform.localScale.y, bullet.transform.localScale.z);




    }



    void OnCollisionEnter2D(Collision2D target)
    {

        if (target.gameObject.tag == "Platform")
        {

            transform.parent = target.transform;

        }
        else
        {
            transform.parent = null;
        }



    }



    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.gameObject.layer == 9)
        {
            isGrounded = true;
            doubleJumpState = 0;
            doubleJump = true;
        }



    }

    void OnTriggerStay2D(Collider2D target)
    {
        if (target.gameObject.layer == 9)
        {
            isGrounded = true;
           
        }



    }



    void OnTriggerExit2D(Collider2D target)
    {
        // Leaving any trigger clears ground state and the parent. OnTriggerStay2D sets isGrounded
        // again while contact with a layer 9 object continues.
        isGrounded = false;

        transform.parent = null;

    }

}
