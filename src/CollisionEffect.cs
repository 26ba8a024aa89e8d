using UnityEngine;

public class CollisionEffect : MonoBehaviour
{
    Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    private void OnCollisionEnter(Collision collision)
    {
        // On any collision, this starts the animator of the object this script is on.
        animator.enabled = true;
    }
}
