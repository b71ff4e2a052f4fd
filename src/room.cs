using UnityEngine;

public class Room : MonoBehaviour {
	public Camera kamera;
	public GameObject thisRoom;

	// Use this for initialization
	void Start () {
		kamera = FindObjectOfType<Camera> ();
	}

		// Update is called once per frame
		void Update () {
			
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == "player") {
			// When the object named player enters this room's trigger, the room becomes the camera
			// target.
			kamera.currentRoom = gameObject;
		}
	}
}
