/*
 * Fires the selected weapon prefab from this object's position while Space is held. fireRate works
 * as a cooldown timer: each shot sets it to 0.5 seconds, and Update counts it down by frame time.
 * A, S and D pick weapons one to three through weaponActivated, which the weapon toggle display
 * also reads for its sprite.
 */
using UnityEngine;

public class Shooter : MonoBehaviour {
	public Transform weapon;
	public Transform weaponOne;
	public Transform weaponTwo;
	public Transform weaponThree;
    audiomanager audio;
	public int weaponActivated;
    public float fireRate;

    // Use this for initialization
    void Start () {
        weaponActivated = 1;
        audio = FindObjectOfType<audiomanager>();
	}
	
    void Update () {
        chooseWeapon();
        if (Input.GetKey(KeyCode.Space))
        {
            shoot();
        }
        if (fireRate > 0)
        {
            fireRate -= Time.deltaTime;
        }
        
    }

    void chooseWeapon() {
		// If several keys are held, A wins over S and S wins over D.
		if(Input.GetKey(KeyCode.A)) {
			weaponActivated = 1;
		}
		else if(Input.GetKey(KeyCode.S)) {
			weaponActivated = 2;
		}
		else if(Input.GetKey(KeyCode.D)) {
			weaponActivated = 3;
		}
	}

    void shoot() {
        if (weaponActivated == 1)
        {
            weapon = weaponOne;
            // Only weapon one plays a sound, and only when a shot leaves.
            if (fireRate <= 0)
            {
                audio.playSound(0);
            }
        }
        else if (weaponActivated == 2)
        {
            weapon = weaponTwo;
        }
        else if (weaponActivated == 3)
        {
            weapon = weaponThree;
        }
        if (fireRate <= 0)
        {
            Instantiate(weapon, transform.position, transform.rotation);
            fireRate = 0.5f;
            
        }
    }
}
