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
        // On any collision, this activates the animator's own GameObject, which is the same object
        // this script is on.
        animator.gameObject.active = true;
    }
}
