/*
 * Moves a projectile along the offset between the player and its spawn point, scaled by speed. It
 * is destroyed after five seconds or on hitting an object tagged wall.
 */
using UnityEngine;

public class weaponOne : MonoBehaviour {

    public float speed;
    private PlayerControl player;
    public Vector3 directionVec;
    private int direction;

    // Use this for initialization

    void Start () {

        player = FindObjectOfType<PlayerControl>();

        directionVec = transform.position - player.transform.position;
        
        Destroy(gameObject, 5f);
	}
	
	// Update is called once per frame
	void Update () {

       // A projectile spawned exactly on the player would not move, so it is sent straight down
       // instead.
       if(directionVec == Vector3.zero) {

            directionVec = new Vector2(0, -1);
        }

        transform.position += directionVec * speed * Time.deltaTime;
		
	}
    void OnCollisionEnter2D(Collision2D coll) {
        if(coll.gameObject.tag == "wall") {

            Destroy(gameObject);
        }
    }
}
