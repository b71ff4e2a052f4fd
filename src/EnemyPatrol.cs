using UnityEngine;

public class EnemyPatrol : MonoBehaviour
{
    public Transform wallCheck;

    Rigidbody2D rigid;
    bool changeDirection;


    // Start is called before the first frame update
    void Start()
    {
        // Requires a Rigidbody2D on this object; otherwise rigid stays null.
        rigid = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
