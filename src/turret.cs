/*
 * Enemy turret that spawns a weaponOne bullet at firePoint once per second, with fireRate counting
 * down by frame time. When aiming is set, it rotates about z to face the player. Each bullet takes
 * the turret's rotation and is handed the direction code, which defaults to 5.
 */
using UnityEngine;

public class turret : MonoBehaviour {
   
    public Transform weaponOne;
    public int weaponActivated;
    public float fireRate;
    public int direction;
    PlayerControl player;

    public bool aiming;
    public Transform firePoint;

    public int health;

    // Use this for initialization
    void Start ()
    {
        weaponActivated = 1;
        direction = 5;
        player = FindObjectOfType<PlayerControl>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (fireRate <= 0)
        {
            shoot();
        }

        if (aiming)
        {
            Vector3 vectorToTarget = player.gameObject.transform.position - transform.position;
            // Atan2 gives the angle from +x, converted to degrees; a player straight above gives
            // 90, so the right axis points up.
            float angle = Mathf.Atan2(vectorToTarget.y, vectorToTarget.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }

        if (fireRate > 0)
        {
            fireRate -= Time.deltaTime;
        }
       
    }

    void shoot()
    {

        if (weaponActivated == 1 && fireRate <= 0)
        {
            Transform myBullet = Instantiate(weaponOne, firePoint.transform.position, transform.rotation);
            fireRate = 1f;
            myBullet.GetComponent<enemyBullet>().direction = direction;
        }
        else if (weaponActivated == 2)
        {
           
        }
    }
}
