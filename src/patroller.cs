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
        // direction is not normalised, so the patroller slows as it nears the point.
        direction = travelPoint[whichPoint].transform.position - transform.position;
        // Index Length-1 resets to 0 right after being aimed at. With 3 points the index cycles 0,
        // 1, 0.
        if (whichPoint > travelPoint.Length-2)
        {
			whichPoint = 0;
		}
	}
	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.gameObject.tag == "point") {
			// Each trigger tagged point advances to the next waypoint.
			whichPoint += 1;
			}
		}
}
