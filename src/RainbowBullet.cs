/*
 * Moves a projectile along the offset from the player to its spawn point. The offset is not
 * normalized, so spawns farther from the player travel faster.
 */
using UnityEngine;

public class RainbowBullet : MonoBehaviour
{
    public float speed;
    private PlayerControl player;

    public Vector3 directionVec;
    int direction;
    // Use this for initialization
    void Start()
    {
        player = FindObjectOfType<PlayerControl>();
        directionVec = transform.position - player.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (directionVec == Vector3.zero)
        {
            // A spawn exactly on the player gives a zero offset and would never move, so it heads
            // straight down instead.
            directionVec = new Vector2(0, -1);
        }
        transform.position += directionVec * speed * Time.deltaTime;
        
    }
}
