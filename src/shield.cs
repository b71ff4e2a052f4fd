/*
 * Once the player touches it, the shield follows the PlayerPosition object. Any other entering
 * object not tagged bullets or other is destroyed and costs the shield 5 health. At zero health
 * the shield removes itself, so with health 20 it blocks four objects.
 */
using UnityEngine;

public class Shield : MonoBehaviour {
	public GameObject shieldPowerUp;
	public GameObject PlayerPosition;
    GameObject PlayerShield;
    bool attached;

    public int health;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (attached)
        {
            transform.position = PlayerPosition.transform.position;
        }
        if (health <= 0)
        {
            Destroy(gameObject);
        }
	}

    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.name == "player")
        {
            attached = true;
        }
        else if(col.gameObject.tag != "bullets" && col.gameObject.tag != "other") {
            Destroy(col.gameObject);
            health -= 5;
        }

    }
}
