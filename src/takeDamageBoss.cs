/*
 * Boss version of bullet damage: each bullet hit costs 10 health and starts a 10-frame red flash.
 * At zero health the boss is made invisible and its collider a trigger, with dead set true,
 * instead of being destroyed.
 */
using UnityEngine;

public class takeDamageBoss : MonoBehaviour {
    public int health;
    public GameObject visual;
    public int fart;
    audiomanager audio;
    public GameObject souls;
    public bool dead;

    // Use this for initialization
    public void Start () {
        audio = FindObjectOfType<audiomanager>();
		
	}
	
	// Update is called once per frame
	void Update () {
		if (health <= 0) {
			Die();
		}
		else {
			// dead is cleared on any frame with positive health, so raising health again clears
			// the flag.
			dead = false;
			if (fart > 0) {
				fart -= 1;
				visual.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, .5f);
			}
			else {
				visual.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			}
		}
	}

	void Die() {
        GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0f);
        // A trigger collider no longer blocks, and bullets passing through it no longer reach
        // OnCollisionEnter2D.
        GetComponent<BoxCollider2D>().isTrigger = true;
        dead = true;
    }

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "bullets") {
            audio.playSound(1);
            Destroy (coll.gameObject);
			health -= 10;
			fart = 10;
			}
		}
}
