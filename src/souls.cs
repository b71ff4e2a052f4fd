/*
 * Soul pickup. The first time the player enters its trigger, it adds 100 to the player's Souls. It
 * then glides toward the player each frame and is destroyed on its next collision.
 */
using UnityEngine;

public class souls : MonoBehaviour {

	public bool collected;
	GameObject player;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (collected) {
			// Lerp with frame time times 5 closes a fraction of the remaining gap each frame, so
			// it slows as it nears.
			transform.position = Vector3.Lerp(transform.position, player.transform.position, Time.deltaTime * 5);
		}
	}


	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.gameObject.name == "player" && !collected) {
			coll.gameObject.GetComponent<healthAndDamage>().Souls += 100;
			player = coll.gameObject;
			collected = true;
}

	}

	void OnCollisionEnter2D(Collision2D coll) {
		if (collected) {
			Destroy(gameObject);
		}
	}
}
