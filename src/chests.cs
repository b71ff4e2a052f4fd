/*
 * When the object named player enters its trigger, the chest spawns apples healing prefabs and
 * souls fire prefabs, flings each with a random velocity, and then removes itself.
 */
using UnityEngine;

public class chests : MonoBehaviour {

    public int souls;
	public int apples;
	public GameObject fire;
    public GameObject healing;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.name == "player")
        {
			for(int i = 0; i < apples; i++) {
			GameObject apple = Instantiate(healing, transform.position, transform.rotation);
			// Integer Random.Range(-5, 5) gives -5 to 4 on each axis, so an item can also land
			// with zero velocity.
			apple.GetComponent<Rigidbody2D>().velocity = new Vector3(Random.Range(-5, 5), Random.Range(-5, 5), 0);
			}
		
		for(int i = 0; i < souls; i++) {
        GameObject soul = Instantiate(fire, transform.position, transform.rotation);
			soul.GetComponent<Rigidbody2D>().velocity = new Vector3(Random.Range(-5, 5), Random.Range(-5, 5), 0);
		}

        Destroy(gameObject);
        }
    }
}
