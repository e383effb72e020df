/*
 * Drives the player character. Each frame it turns keyboard or on-screen button input into a
 * horizontal speed, a slide flag and jumps. It applies that speed to the Rigidbody2D, mirrors the
 * sprite to face the motion, and sets the Animator's "state" integer and "slide" bool. Collisions
 * count touched "ground" colliders to allow jumping, set isDead and show the deathHaha sprite on
 * deadly objects, and start floor drops and collider traps through objects found once in Start.
 */
using UnityEngine;

public class jackControl : MonoBehaviour {
    private Animator jackAnimator;
    private Rigidbody2D rigid2d;
    private BoxCollider2D boxCollider;
    private CircleCollider2D circleCollider;

    private float speed;

    private bool facingRight;
    private bool isJumping;
    private bool isGrounded;
    /// <summary>
    /// Raised on each "ground" contact and lowered on each exit, so isGrounded clears only when
    /// this count reaches zero.
    /// </summary>
    private int groundContacts;

    public float delayDoubleJump;

    public float speedX;
    public float jumpSpeedY;
    public bool slide;
    public bool isDead;

    /// <summary>
    /// Each reference is filled in Start by FindObjectOfType, which takes the first matching
    /// component in the scene.
    /// </summary>
    public fallingFloor ff;
    public fallingFloor2 ff2;
    public fallingFloor3 ff3;
    public enableCollider eC;
    public enableCollide1 eC1;
    public enableCollide2 eC2;
    public enableCollide3 eC3;
    public enableCollide4 eC4;

    public AudioClip jackDeath;
    private AudioSource playerAs;

    public deathHaha death;

	// Use this for initialization
	void Start () {

        death = FindObjectOfType<deathHaha>();

        jackAnimator = GetComponent<Animator>();
        rigid2d = GetComponent<Rigidbody2D>();
        jackAnimator.SetInteger("state", 0);
        facingRight = true;

        ff = FindObjectOfType<fallingFloor>();
        ff2 = FindObjectOfType<fallingFloor2>();
        ff3 = FindObjectOfType<fallingFloor3>();

        eC = FindObjectOfType<enableCollider>();
        eC1 = FindObjectOfType<enableCollide1>();
        eC2 = FindObjectOfType<enableCollide2>();
        eC3 = FindObjectOfType<enableCollide3>();
        eC4 = FindObjectOfType<enableCollide4>();

        playerAs = GetComponent<AudioSource>();

    }
	
	// Update is called once per frame
	void Update () {
        float move = Input.GetAxis("Horizontal");
       

        // Velocity and facing use the speed from earlier frames, so a key handled below takes
        // effect on the next Update.
        playerMovement(speedX);
        flip();
        // Because playerMovement already ran, a LeftControl press sets slide after this line. The
        // next frame's playerMovement sees it once, then this line clears it.
        resetValues();

        // Once isDead is set, movement keys no longer change speed; death itself sets it to 0.
        // Releasing one direction while the other is still held moves the held way.
        if ((Input.GetKeyDown(KeyCode.A) || Input.GetKeyUp(KeyCode.D) && Input.GetKey(KeyCode.A)) && !isDead)
        {
            jackAnimator.SetInteger("state", 1);
            speed = -speedX;
        }
        else if(Input.GetKeyUp(KeyCode.A) && !Input.GetKey(KeyCode.D) && !isDead)
        {
            jackAnimator.SetInteger("state", 0);
            speed = 0;
        }
       

        if ((Input.GetKeyDown(KeyCode.D) || Input.GetKeyUp(KeyCode.A) && Input.GetKey(KeyCode.D)) && !isDead)
        {
            jackAnimator.SetInteger("state", 1);
            speed = speedX;

        }
        else if(Input.GetKeyUp(KeyCode.D) && !Input.GetKey(KeyCode.A) && !isDead)
        {
            jackAnimator.SetInteger("state", 0);
            speed = 0;
        }


        if (Input.GetKeyDown(KeyCode.LeftControl))
        {
            slide = true;
        }
        else if(Input.GetKeyUp(KeyCode.LeftControl))
        {
            slide = false;
        }
        

        // Jumping needs isGrounded, which is only set again on touching a "ground" collider and is
        // cleared on leaving the last one; this prevents jumping in mid-air.
        if (Input.GetKeyDown(KeyCode.Space) && isGrounded && !isDead)
        {
            jump();
        }
        else if(Input.GetKeyUp(KeyCode.Space) && !isDead)
        {
            jackAnimator.SetInteger("state", 0);
        }


	}
    /// <summary>
    /// Handlers for the on-screen buttons; like the keyboard path, they do nothing once isDead.
    /// </summary>
    public void moveLeft()
    {
        if (!isDead)
        {
            jackAnimator.SetInteger("state", 1);
            speed = -speedX;
        }
    }

    public void moveRight()
    {
        if (!isDead)
        {
            jackAnimator.SetInteger("state", 1);
            speed = speedX;
        }
    }

    /// <summary>
    /// Button version of Space. While alive, it jumps when grounded and otherwise returns the
    /// animation state to 0.
    /// </summary>
    public void jackJump()
    {
        if (isGrounded && !isDead)
        {
            jump();
        }
        else if(!isDead)
        {
            jackAnimator.SetInteger("state", 0);
        }
    }

    public void jackSlide()
    {
        slide = true;
    }

    public void jackSlideStop()
    {
        slide = false;
    }

    public void stopMovemet()
    {
        if (!isDead)
        {
            jackAnimator.SetInteger("state", 0);
            speed = 0;
        }
    }
    /// <summary>
    /// The speedX parameter hides the field of the same name. For example, with speedX 5 and D
    /// held, speed is 5, so x velocity becomes 5 and then 25 unless the Animator's slide bool is
    /// set. Vertical velocity is kept.
    /// </summary>
    void playerMovement(float speedX)
    {
        rigid2d.velocity = new Vector2(speed, rigid2d.velocity.y);

        
        if (!jackAnimator.GetBool("slide"))
            rigid2d.velocity = new Vector2(speedX * speed, rigid2d.velocity.y);

        if (slide)
        {
            // The slide bool is left as it is while the jackSlide animation is playing.
            if (!jackAnimator.GetCurrentAnimatorStateInfo(0).IsName("jackSlide"))
            {
                jackAnimator.SetBool("slide", true);
            }
        }

        else
        {
            if (!jackAnimator.GetCurrentAnimatorStateInfo(0).IsName("jackSlide"))
            {
                jackAnimator.SetBool("slide", false);
            }
        }
    }

    void flip()
    {

        
        // For example, speed -5 while facingRight is true negates the x scale once. At speed 0
        // nothing changes, so the last direction is kept.
        if (speed > 0 && !facingRight || speed < 0 && facingRight)
        {
            facingRight = !facingRight;
            Vector3 scale = transform.localScale;
            scale.x *= -1;
            transform.localScale = scale;
        }
    }

    public void resetValues() {
        slide = false;
    }


    void OnCollisionEnter2D(Collision2D other) {

       

        if (other.gameObject.tag == "ground")
        {
            groundContacts++;
            isGrounded = true;
            isJumping = false;
            jackAnimator.SetInteger("state", 0);
        }

        // Touching a deadly object zeroes speed, sets state 3 and enables the deathHaha sprite
        // renderer.
        if (other.gameObject.name == "horizontal boundary")
        {
            isDead = true;
            speed = 0;
            jackAnimator.SetInteger("state", 3);
            death.startDeath();
            
        }

        if(other.gameObject.name == "Skeleton1" || other.gameObject.name == "Skeleton2")
        {
            isDead = true;
            speed = 0;
            jackAnimator.SetInteger("state", 3);

            rigid2d.freezeRotation = false;
            rigid2d.constraints = RigidbodyConstraints2D.FreezeRotation;

            death.startDeath();
        }

        // This starts the delayed drop of the first fallingFloor, fallingFloor2 and fallingFloor3
        // found in Start.
        if(other.gameObject.name == "Tile (32)")
        {
            ff.dropFloor();
            ff2.dropFloor();
            ff3.dropFloor();
        }

        if (other.gameObject.tag == "fallingTrap")
        {
            isDead = true;
            speed = 0;
            rigid2d.constraints = RigidbodyConstraints2D.FreezeRotation;
            jackAnimator.SetInteger("state", 3);
            death.startDeath();
        }

        // Each startTrap call enables that object's BoxCollider2D.
        if(other.gameObject.name == "Tile (18)")
        {
            eC.startTrap();
            eC1.startTrap();
            eC2.startTrap();
            eC3.startTrap();
            eC4.startTrap();
        }

        // A positive y means the other object's position is above the player's. The player then
        // gets a downward force of 5000 along its own down axis.
        Vector3 forceDirection = (other.gameObject.transform.position - gameObject.transform.position).normalized;

        if(forceDirection.y > 0)
        {
            rigid2d.AddForce(-transform.up * 5000);   
        } 

    }

    /// <summary>
    /// Leaving the last "ground" collider touched, as on walking off a ledge, leaves the player in
    /// the air; crossing from one ground piece onto the next keeps isGrounded.
    /// </summary>
    void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.tag == "ground" && --groundContacts == 0)
        {
            isGrounded = false;
        }
    }

    public void jump()
    {
        if (isGrounded)
        {
            isJumping = true;
            isGrounded = false;
            // The x force is the current x velocity and the y force is jumpSpeedY. isGrounded is
            // already cleared, so a second press before landing does nothing.
            rigid2d.AddForce(new Vector2(rigid2d.velocity.x, jumpSpeedY));
            jackAnimator.SetInteger("state", 2);
        }
    }

}
