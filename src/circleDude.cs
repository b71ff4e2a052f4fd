using UnityEngine;

public class circleDude : MonoBehaviour {

    public Transform center;
    Vector3 v;
    public float degreesPerSecond = -65f;

    // Use this for initialization
    void Start () {
        // The radius comes from the starting distance to center and stays fixed.
        v = transform.position - center.position;
	}
	
	// Update is called once per frame
	void Update () {
        // Rotates the offset about z each frame; negative degrees turn clockwise.
        v = Quaternion.AngleAxis(degreesPerSecond * Time.deltaTime, Vector3.forward) * v;
        transform.position = center.position + v;

    }
}
