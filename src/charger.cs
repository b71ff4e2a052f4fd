/*
 * Once charging is set, the body's velocity is set every frame to chargeVector times speed. Either
 * a bullet hit or the bull trigger starts the charge toward where the player was at that moment.
 */
using UnityEngine;

public class charger : MonoBehaviour {

	public bool charging;
	public GameObject player;
	public Vector3 chargeVector;
	public int speed;
	public Rigidbody2D myRigidBody2D;
	// Use this for initialization
	void Start () {
		myRigidBody2D = GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () {
		if (charging) {
			// chargeVector is not normalized, so a player farther away yields a faster charge.
			myRigidBody2D.velocity = chargeVector * speed;
			}
		}

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "bullets" && !charging) {
			charging = true;
			chargeVector = player.transform.position - transform.position;
			}
		}
}
