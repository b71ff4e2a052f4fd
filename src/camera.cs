using UnityEngine;

public class Camera : MonoBehaviour {
	public GameObject currentRoom;
	public Vector3 targetPosition;
	public int speed;
              
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// z is kept so the camera holds its depth.
		targetPosition = new Vector3(currentRoom.transform.position.x, currentRoom.transform.position.y, transform.position.z);
		if (transform.position != targetPosition) {
			// Each frame this covers speed times deltaTime of the remaining distance, easing in.
			transform.position = Vector3.Lerp(transform.position, targetPosition, speed * Time.deltaTime);
			}
		}
}
