using UnityEngine;

public class Shifter : MonoBehaviour {
    public static float speed;



    // Start is called before the first frame update
    void Start() {
    }

    // Update is called once per frame
    void Update() {
        // Nothing moves until the countdown ends.
        if (Tminus.countdownFinished) {
            if (GameManager.gamePaused) {
                // Pausing sets the shared speed to zero for every object, so it stays zero after
                // unpausing until something else sets it again.
                GameManager.moveSpeed = 0f;
            } else if (!GameManager.gamePaused) {
                transform.position += new Vector3(GameManager.moveSpeed, 0f, 0f) * Time.deltaTime;
            }
        }
    }
}
