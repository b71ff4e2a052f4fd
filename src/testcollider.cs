using UnityEngine;

public class testcollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Destroys whatever solid body touches this object and logs it.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other) {

        Destroy(other.gameObject);
        print("collide");
            
    }

    /// <summary>
    /// Trigger contacts are only logged and nothing is destroyed.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) {

        print("collide");

    }
}
