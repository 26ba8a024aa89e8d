using UnityEngine;

public class BombBehaviour : MonoBehaviour
{
    public GameObject explosionObject;

    void OnCollisionEnter(Collision collision)
    {
        Instantiate(explosionObject, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z), Quaternion.identity);
        // Each collision during the 3 s delay spawns another explosion.
        Destroy(this.gameObject, 3f);
    }

}
