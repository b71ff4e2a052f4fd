/*
 * Drives the player from the arrow keys every frame. Move picks one of nine cases, writes the
 * Rigidbody2D velocity and places the fire point offSet away in the pressed direction. It also
 * stores a direction code that Update then passes to the Animator. Straight left or right presses
 * also mirror the sprite through Flip.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {

    public int hitPoints;
    public GameObject firePoint;
    public float offSet;
    private Rigidbody2D rigid;
    public float moveSpeed;
    /// <summary>
    /// Move sets this to 1 when moving up or diagonally up, 5 for down or diagonally down, 7 for
    /// straight left or right, and 0 when no arrow key is held.
    /// </summary>
    public int direction; 
    private int lastDirection;
    private float xVelocity;
    private float yVelocity;
    public Animator anim;

    /// <summary>
    /// This starts false, so the unscaled sprite counts as facing left and the first Right press
    /// flips it.
    /// </summary>
    private bool faceRight;

   
	// Use this for initialization
	void Start () {

        anim = GetComponent<Animator>();
        rigid = GetComponent<Rigidbody2D>();

        // Any hit point value set in the Inspector is replaced here.
        hitPoints = 100;
        
	}
	
	// Update is called once per frame
	void Update () {
        Move();

        // The animator gets lastDirection, not direction, so the first idle frame still shows the
        // last move code and the next one shows 0.
        anim.SetInteger("Direction", lastDirection);
	}

    public void Move() {

        // These are cleared on every call, so releasing all keys gives zero velocity instead of
        // keeping the last speed.
        xVelocity = 0f;
        yVelocity = 0f;

        // The diagonal pairs are tested before the single keys, because Up alone would otherwise
        // catch Left+Up and drop the x part. A diagonal adds both axes, so moveSpeed 3 gives a
        // velocity of (-3, 3), about 4.24 units per second.
        if (Input.GetKey(KeyCode.LeftArrow) && Input.GetKey(KeyCode.UpArrow)) { //left up diagonal movement

            // The fire point is placed in world space from where the player stands this frame.
            firePoint.transform.position = new Vector2(transform.position.x - offSet, transform.position.y + offSet);
            direction = 1;
            lastDirection = direction;
            yVelocity += moveSpeed;
            xVelocity -= moveSpeed;


        } else if (Input.GetKey(KeyCode.LeftArrow) && Input.GetKey(KeyCode.DownArrow)) { //left down diagonal movement

            firePoint.transform.position = new Vector2(transform.position.x - offSet, transform.position.y - offSet);
            direction = 5;
            lastDirection = direction;
            yVelocity -= moveSpeed;
            xVelocity -= moveSpeed;


        } else if (Input.GetKey(KeyCode.RightArrow) && Input.GetKey(KeyCode.DownArrow)) { //right down diagonal movement

            firePoint.transform.position = new Vector2(transform.position.x + offSet, transform.position.y - offSet);
            direction = 5;
            lastDirection = direction;
            yVelocity -= moveSpeed;
            xVelocity += moveSpeed;


        } else if (Input.GetKey(KeyCode.RightArrow) && Input.GetKey(KeyCode.UpArrow)) { //right up diagonal movement

            firePoint.transform.position = new Vector2(transform.position.x + offSet, transform.position.y + offSet);
            direction = 1;
            lastDirection = direction;
            yVelocity += moveSpeed;
            xVelocity += moveSpeed;


        } else if (Input.GetKey(KeyCode.UpArrow)) { //up movement

            firePoint.transform.position = new Vector2(transform.position.x, transform.position.y + offSet);
            direction = 1;
            lastDirection = direction;
            yVelocity += moveSpeed;


        }else if (Input.GetKey(KeyCode.DownArrow)) { //down movement

            firePoint.transform.position = new Vector2(transform.position.x, transform.position.y - offSet);
            direction = 5;
            lastDirection = direction;
            yVelocity -= moveSpeed;


        }else if (Input.GetKey(KeyCode.LeftArrow)) { //left movement

            firePoint.transform.position = new Vector2(transform.position.x - offSet, transform.position.y);
            direction = 7;
            lastDirection = direction;
            xVelocity -= moveSpeed;
            if (faceRight)
                Flip();

        }else if (Input.GetKey(KeyCode.RightArrow)) { //right movement

            firePoint.transform.position = new Vector2(transform.position.x + offSet, transform.position.y);
            direction = 7;
            lastDirection = direction;
            xVelocity += moveSpeed;
            if (!faceRight)
                Flip();

        }else {

            lastDirection = direction;
            direction = 0;
        }

        // The velocity is assigned outright each frame, so it replaces whatever the previous frame
        // or the physics left.
        rigid.velocity = new Vector2(xVelocity, yVelocity);
    }

    private void Flip() {
        faceRight = !faceRight;
        Vector2 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale; 
    }
}
