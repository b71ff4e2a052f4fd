/*
 * Runs a boss fight in which Update starts one randomly chosen attack coroutine whenever the boss
 * is idle and ready. Each coroutine waits, sets the behavior code that Update passes to the
 * Animator each frame, performs its attack, then returns behavior to 0 and sets ready again.
 * Update also loads the win scene and destroys the boss once the head's takeDamageBoss component
 * reports dead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class bossScript : MonoBehaviour
{
    public GameObject Head;
    public GameObject Hand1;
    public GameObject Hand2;
    public Animator anim;
    public int behavior;
    public bool ready;
    public GameObject player;
    public GameObject enemybullet;
    public Transform firePoint;
    public Vector3 direction;
    public GameObject turret;
    public GameObject spawnParticle;
    public Transform Spawn1;
    public Transform Spawn2;


    //0: Idle
    //1: Explosion
    //2: Projectile Volley
    //3: Snipers

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (behavior == 0 && ready)
        {
            // The int overload of Random.Range excludes its upper bound, so this picks 1, 2 or 3
            // and starts Behavior1, Behavior2 or Behavior3 by name.
            StartCoroutine("Behavior" + Random.Range(1, 4));
            // Clearing ready at once matters because behavior stays 0 during each coroutine's
            // first three-second wait, so without this a new coroutine would start every frame.
            ready = false;
        }

        if (Head.gameObject.GetComponent<takeDamageBoss>().dead == true)
        {
            Application.LoadLevel("winScreen");
            Destroy(gameObject);
        }

        anim.SetInteger("behavior", behavior);
    }

    public IEnumerator Behavior1()
    {
        yield return new WaitForSeconds(3);
        behavior = 1;
        yield return new WaitForSeconds(5);
        ready = true;
        behavior = 0;
    }

    public IEnumerator Behavior2()
    {
        yield return new WaitForSeconds(3);
        behavior = 2;
        yield return new WaitForSeconds(1);
        // The direction is not normalized, so bullet speed grows with distance: a player 4 units
        // away gives a speed of 12.
        direction = player.transform.position - transform.position;
        GameObject bullet = Instantiate(enemybullet, firePoint.position, Head.transform.rotation);
        Destroy(bullet, 5f);
        bullet.GetComponent<Rigidbody2D>().velocity = direction * 3;
        yield return new WaitForSeconds(1);
        direction = player.transform.position - transform.position;
        GameObject bullet1 = Instantiate(enemybullet, firePoint.position, Head.transform.rotation);
        bullet1.GetComponent<Rigidbody2D>().velocity = direction * 3;
        Destroy(bullet1, 5f);
        yield return new WaitForSeconds(1);
        direction = player.transform.position - transform.position;
        GameObject bullet2 = Instantiate(enemybullet, firePoint.position, Head.transform.rotation);
        bullet2.GetComponent<Rigidbody2D>().velocity = direction * 3;
        Destroy(bullet2, 5f);
        yield return new WaitForSeconds(1);
        ready = true;
        behavior = 0;
    }

    public IEnumerator Behavior3()
    {
        yield return new WaitForSeconds(3);
        behavior = 3;
        Instantiate(turret, Spawn1.position, Spawn1.transform.rotation);
        Instantiate(spawnParticle, Spawn1.position, Spawn1.transform.rotation);

        Instantiate(turret, Spawn2.position, transform.rotation);
        Instantiate(spawnParticle, Spawn2.position, transform.rotation);
        yield return new WaitForSeconds(3);
        ready = true;
        behavior = 0;

    }
}
