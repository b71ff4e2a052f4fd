using UnityEngine;

public class destroyOnImpact : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter2D(Collision2D coll) {
		// Removes itself on any collision except with objects tagged other.
		if (coll.gameObject.tag != "other") {
			Destroy (gameObject); 
		}

	}
}
