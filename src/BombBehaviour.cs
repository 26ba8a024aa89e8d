/*
 * Spawns an explosion at the bomb's position on each collision, then destroys the bomb three
 * seconds later.
 */
using UnityEngine;

public class BombBehaviour : MonoBehaviour
{
    public GameObject explosionObject;

    void OnCollisionEnter(Collision collision)
    {
        Instantiate(explosionObject, transform.position, Quaternion.identity);
        Destroy(this.gameObject, 3f);
    }

}
