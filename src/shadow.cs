using UnityEngine;

public class shadow : MonoBehaviour {

    public GameObject player;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Copies the player's position every frame, so it needs player assigned.
        transform.position = player.transform.position;
		
	}
}
