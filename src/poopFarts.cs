/*
 * Logs a message whenever Unity reports a particle collision for this object.
 */
using UnityEngine;

public class poopFarts : MonoBehaviour
{

    void OnParticleCollision(GameObject other)
    {
        Debug.Log("poopfarts");
    }
}
