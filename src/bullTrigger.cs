/*
 * Trigger zone tied to a bull. When the object named player enters, it starts the bull's charger
 * toward the player's current position, and it destroys itself once that charger is gone.
 */
using UnityEngine;

public class bullTrigger : MonoBehaviour {

    public GameObject bull;

    public charger charger;
	// Use this for initialization
	void Start () {
        charger = bull.GetComponent<charger>();
	}
	
	// Update is called once per frame
	void Update () {
		// Unity's overloaded null test is true once the bull's component is destroyed.
		if(charger == null)
        {
            Destroy(gameObject);
        }
	}

    void OnTriggerEnter2D (Collider2D coll)
    {
        if (coll.gameObject.name == "player" && charger != null)
        {
            charger.charging = true;
            charger.chargeVector = charger.player.transform.position - charger.transform.position;
        }
    }
}
