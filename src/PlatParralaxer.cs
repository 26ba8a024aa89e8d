/*
 * Clones one prefab poolSize times into a chain spaced 15 units apart toward negative x. Each
 * frame it moves any clone whose x has passed pool.Length * 3 to 15 units behind its predecessor
 * in the array, so the chain keeps refilling behind itself.
 */
using UnityEngine;

public class PlatParralaxer : MonoBehaviour
{
    public GameObject gameObject;
    public int poolSize;
    private GameObject[] pool;
    private float objectXScale;
    public float y;
    void Start()
    {
        objectXScale = gameObject.transform.lossyScale.x;
        pool = new GameObject[poolSize];

        for (int i = 0; i < pool.Length; i++)
        {
            pool[i] = Instantiate(gameObject);
            if (i > 0)
            {
                pool[i].transform.position = new Vector3((pool[i - 1].gameObject.transform.position.x) - 15, y, 0);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

        for (int i = 0; i < pool.Length; i++)
        {
            // Example: poolSize 10 gives a limit of x 30. Index 0 wraps to the last clone and
            // every other index goes behind the one before it, copying that clone's y and z.
            if (pool[i].transform.position.x > pool.Length * 3)
            {
                if (i > 0)
                {
                    pool[i].transform.position = new Vector3((pool[i - 1].gameObject.transform.position.x) - 15, (pool[i - 1].gameObject.transform.position.y), (pool[i - 1].gameObject.transform.position.z));
                }
                else if (i == 0)
                {
                    pool[i].transform.position = new Vector3((pool[pool.Length - 1].gameObject.transform.position.x) - 15, (pool[pool.Length - 1].gameObject.transform.position.y), (pool[pool.Length - 1].gameObject.transform.position.z));
                }
            }
        }
    }
}
