/*
 * When the object named player touches this object, damage is subtracted from the healthAndDamage
 * hit points, but only while that component's invulnerability is zero or below.
 */
using UnityEngine;

public class damagePlayer : MonoBehaviour {

    healthAndDamage player;
    public int damage;
    audiomanager audio;

    // Use this for initialization
    void Start () {
        player = FindObjectOfType<healthAndDamage>();
        audio = FindObjectOfType<audiomanager>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter2D(Collision2D coll) {
        if(coll.gameObject.name == "player" && player.invulnerability <= 0)
        {
            Debug.Log("fart");
            player.hitPoints = player.hitPoints - damage;
            // Each hit adds 1.5, so another hit can land only once invulnerability is back to zero
            // or below.
            player.invulnerability+=1.5f;
            
           
        }
    }
}
