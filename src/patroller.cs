using UnityEngine;

public class patroller : MonoBehaviour {
	public GameObject parent;
	public GameObject[] travelPoint;
	public float speed;
	public Vector3 wantedPosition;
	public int whichPoint;
    public Vector3 direction;

    // Use this for initialization
    void Start() {
		// The waypoints are the children of parent, in hierarchy order.
		travelPoint = new GameObject [parent.transform.childCount];
		for (int i = 0; i < parent.transform.childCount; i++){
			travelPoint[i] = parent.transform.GetChild(i).gameObject;
            direction = travelPoint[whichPoint].transform.position - transform.position;
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        transform.position += direction * speed * Time.deltaTime;
        // Past the last waypoint the index starts over, so with 3 points it cycles 0, 1, 2, 0.
        if (whichPoint > travelPoint.Length-1)
        {
			whichPoint = 0;
		}
        // direction is not normalised, so the patroller slows as it nears the point.
        direction = travelPoint[whichPoint].transform.position - transform.position;
	}
	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.gameObject.tag == "point") {
			// Each trigger tagged point advances to the next waypoint.
			whichPoint += 1;
			}
		}
}
