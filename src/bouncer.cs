using UnityEngine;

public class bouncer : MonoBehaviour {

    public Rigidbody2D myRigidBody;
    public float speed;
    // Use this for initialization
    void Start()
    {
        myRigidBody = GetComponent<Rigidbody2D>();
        // Starts diagonally at speed on both axes; physics moves it after that.
        myRigidBody.velocity = new Vector2(speed, speed);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
