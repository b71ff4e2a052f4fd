using UnityEngine;

public class roomSeparator : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // Instantiated copies get the (Clone) suffix; only those enemy bullets are stopped here.
        if (coll.gameObject.name == "enemyBullet(Clone)")
        {
            Destroy(coll.gameObject);
        }
    }
}
