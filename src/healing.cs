/*
 * Pickup that adds heal to the player's hit points on contact, caps them at 100, plays sound 3 and
 * destroys itself.
 */
using UnityEngine;

public class healing : MonoBehaviour {

    public int heal;
    healthAndDamage player;
    audiomanager audiomanager;

    // Use this for initialization
    void Start () {
        player = FindObjectOfType<healthAndDamage>();
        audiomanager = FindObjectOfType<audiomanager>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    
    void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.name == "player")
        {
            player.hitPoints += heal;
            // With 90 hit points and heal 25, the total of 115 is cut back to 100.
            if (player.hitPoints > 100)
            {
                player.hitPoints = 100;
            }
            audiomanager.playSound(3);
            Destroy(gameObject);
        }
    }
}
