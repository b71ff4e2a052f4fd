/*
 * Enemy that loses 10 health per hit from an object tagged bullets. fart sets a 10-frame red
 * flash. At zero or below, Die drops 1 to 4 soul prefabs and destroys the enemy.
 */
using UnityEngine;

public class takeDamage : MonoBehaviour {
    public int health;
    public GameObject visual;
    public int fart;
    audiomanager audio;
    public GameObject souls;

    // Use this for initialization
    void Start() {
        audio = FindObjectOfType<audiomanager>();
    }
	
	// Update is called once per frame
	void Update () {
		if (health <= 0) {
			Die();
				health = 1;
    }

		// fart counts frames, not seconds: 10 frames of half-transparent red, then plain white, so
		// the flash length depends on frame rate.
		if (fart > 0) {
			fart -= 1;
			visual.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, .5f);
		}
		else {
			visual.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}

    }

	void Die() {
        // Int Random.Range excludes the top, so the count is drawn once, 1 to 4.
        int count = Random.Range(1,5);
        for(int i = 0; i < count; i++)
        {
            GameObject soul = Instantiate(souls, transform.position, transform.rotation);
            // Each axis gets an integer from -5 to 4.
            soul.GetComponent<Rigidbody2D>().velocity = new Vector3(Random.Range(-5, 5), Random.Range(-5, 5), 0);
        }

        Destroy(gameObject);
    }

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "bullets") {
            audio.playSound(1);
			health -= 10;
			Destroy (coll.gameObject);
			fart = 10;
			}
		}
}
