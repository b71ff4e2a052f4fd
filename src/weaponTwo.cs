/*
 * Runs a returning projectile. It flies outward along its spawn offset from the player for half a
 * second, then eases toward the player's current position. It spins its image every frame and is
 * destroyed when it touches an object named player, or after two seconds.
 */
using UnityEngine;

public class weaponTwo : MonoBehaviour {

    public float speed;
    private PlayerControl player;
    private Vector3 directionVec;
    private Vector3 oppositeDirect;
    private int direction;
    private float timer; 
    public int rotation;
    public GameObject image;

    // Use this for initialization
    void Start () {

        player = FindObjectOfType<PlayerControl>();
        timer = .5f;

        directionVec = transform.position - player.transform.position;
        oppositeDirect = player.transform.position - transform.position;

        

        Destroy(gameObject, 2f);
    }
	
	// Update is called once per frame
	void Update () {

        // The angle grows by 20 degrees per frame, not per second, so the spin rate follows the
        // frame rate.
        image.transform.rotation = Quaternion.Euler(0f, 0f, rotation += 20);



        if (directionVec == Vector3.zero) {
            directionVec = new Vector3(0, -1, 0);
        }

        if(timer > 0) {

            timer -= Time.deltaTime;
            transform.position += directionVec * speed * Time.deltaTime;

        } else {

             // Each frame closes a fraction deltaTime*speed/8 of the remaining gap, so speed 8 at
             // 60 fps closes 1/60 of it and the projectile slows as it nears.
             transform.position = Vector3.Lerp(transform.position, player.transform.position, Time.deltaTime * speed / 8);
            

        }



	}
    void OnTriggerEnter2D(Collider2D coll) {

        if (coll.gameObject.name == "player") {

            Debug.Log("hello");
            Destroy(gameObject);
        }

    }
}
