/*
 * Moves a bullet along its own right axis at 10 units per second. It is destroyed after 5 seconds
 * or on any collision, and it copies a direction code from a turret.
 */
using UnityEngine;

public class enemyBullet : MonoBehaviour {

    public float speed;
    float xPos;
    float yPos;
    public turret turret;
    public int direction;
	// Use this for initialization
	void Start () {
        
        // FindObjectOfType returns one turret in the scene, which need not be the one that fired
        // this bullet.
        turret = FindObjectOfType<turret>(); 
        speed = 10;
        

        xPos = transform.position.x;
        yPos = transform.position.y;

        direction = turret.direction;
        Destroy(gameObject, 5);
        
	}
	
	// Update is called once per frame
	void Update () {
        // transform.right follows the rotation given at spawn, so the turret's aim angle sets the
        // path.
        transform.position += transform.right * speed * Time.deltaTime;
        
    }

    /// <summary>
    /// Maps codes to compass steps of speed times frame time on xPos and yPos: 1 up, 2 up-right, 3
    /// right, 4 down-right, 5 down, 6 down-left, 7 left, 8 up-left. Any other code moves nothing.
    /// </summary>
    void checkDirection()
    {
        if (direction == 1)
        {
            yPos += speed * Time.deltaTime;
        }
        else if (direction == 2)
        {
            yPos += speed * Time.deltaTime;
            xPos += speed * Time.deltaTime;
        }
        else if (direction == 3)
        {
            xPos += speed * Time.deltaTime;
        }
        else if (direction == 4)
        {
            xPos += speed * Time.deltaTime;
            yPos -= speed * Time.deltaTime;
        }
        else if (direction == 5)
        {
            yPos -= speed * Time.deltaTime;
        }
        else if (direction == 6)
        {
            yPos -= speed * Time.deltaTime;
            xPos -= speed * Time.deltaTime;
        }
        else if (direction == 7)
        {
            xPos -= speed * Time.deltaTime;
        }
        else if (direction == 8)
        {
            yPos += speed * Time.deltaTime;
            xPos -= speed * Time.deltaTime;
        }
    }
    void OnCollisionEnter2D(Collision2D coll)
    {
        Destroy(gameObject);
    }
}
