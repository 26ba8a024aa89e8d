/*
 * Moves the ball across a three-by-three grid of lanes, with y and z each at -4, 0 or 4, while x
 * stays at its start value. When the ball is at rest, W/S/A/D or swipes from Swipe pick a target
 * one 4-unit step away. The ball then glides there and takes no new input until it arrives. Start
 * also asks a manager to spawn pickups, and trigger exits are forwarded to a manager.
 */
using UnityEngine;

public class BallBehaviour : MonoBehaviour
{
    Rigidbody rig;
    /// <summary>
    /// Target of the current move; it equals transform.position when the ball is idle, which is the
    /// state Update checks before reading input.
    /// </summary>
    public Vector3 newPosition;
    Vector2 touchPos;
    Vector2 touchPos2;
    public Swipe swipeControls;
    /// <summary>
    /// Only x is set, so the ball starts in the middle lane, where any direction is allowed.
    /// </summary>
    public Vector3 startPos = new Vector3(45.0f, 0.0f, 0.0f);
    Vector3 desiredPosition;
    GameManager game;
    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody>();
        game= GameManager.Instance;
        transform.position = startPos;
        // Setting the target to the start position makes the ball idle on its first frame, so
        // input is read immediately.
        this.newPosition = startPos;
        // Kinematic, so position comes only from this script and not from physics; collisions stay
        // enabled so trigger callbacks still arrive.
        rig.isKinematic = true;
        rig.detectCollisions = true;



        // In instruction mode, only RoseGoldSpawner runs. Otherwise, the two Spawner calls run in
        // this order. Neither runs while an InstructionSceneManager is live: that level spawns its
        // own pickups.
        if (GameManager.instruction == false && InstructionSceneManager.Instance == null)
        {

            game.Spawner(60);
            game.Spawner(30);

        }

        if (GameManager.instruction == true && InstructionSceneManager.Instance == null)
        {
           
            game.RoseGoldSpawner(70);
        }

    }


    // Update is called once per frame
    void Update()
    {
        // While paused or after game over the ball freezes, even mid-move; newPosition is kept, so
        // an unfinished move resumes on unpause.
        if (!GameManager.gameOver && !GameManager.gamePaused)
        {
            // Exact equality works because MoveTowards lands exactly on the target on its last
            // step. Input is read only here, so presses made during a move are dropped.
            if (this.transform.position == this.newPosition)
            {
                this.newPosition = this.transform.position;

                // Move keys
                if (Input.GetKeyDown(KeyCode.W))
                {
                    // Up is allowed only from the bottom or middle row: -4 goes to 0 and 0 goes to
                    // 4, and a press at 4 is ignored.
                    if (this.transform.position.y == 0 || this.transform.position.y == -4)
                    {
                        this.newPosition = new Vector3(
                        this.transform.position.x,
                        this.transform.position.y + 4.0f,
                        this.transform.position.z);
                    }
                }

                if (Input.GetKeyDown(KeyCode.S))
                {

                    if (this.transform.position.y == 0 || this.transform.position.y == 4)
                    {
                        this.newPosition = new Vector3(
                        this.transform.position.x,
                        this.transform.position.y - 4.0f,
                        this.transform.position.z);
                    }
                }


                // Move right
                if (Input.GetKeyDown(KeyCode.D))
                {
                    // Each branch builds from transform.position, not newPosition, so a later
                    // branch in the same frame overwrites an earlier one. For example, W and D
                    // together at (45,0,0) end with target (45,0,4) and no diagonal move.
                    if (this.transform.position.z == 0 || this.transform.position.z == -4)
                    {
                        this.newPosition = new Vector3(
                        this.transform.position.x,
                        this.transform.position.y,
                        this.transform.position.z + 4.0f);
                    }
                }

                //Move left
                if (Input.GetKeyDown(KeyCode.A))
                {
                    if (this.transform.position.z == 0 || this.transform.position.z == 4)
                    {
                        this.newPosition = new Vector3(
                        this.transform.position.x,
                        this.transform.position.y,
                        this.transform.position.z - 4.0f);
                    }
                }


                //Swipes assertation
                if (swipeControls.SwipeUp)

                {
                    if (this.transform.position.y == 0 || this.transform.position.y == -4)
                    {
                        this.newPosition = new Vector3(
                        this.transform.position.x,
                        this.transform.position.y + 4.0f,
                        this.transform.position.z);
                    }
                }


                if (swipeControls.SwipeDown)

                {
                    if (this.transform.position.y == 0 || this.transform.position.y == 4)
                    {
                        this.newPosition = new Vector3(
                        this.transform.position.x,
                        this.transform.position.y - 4.0f,
                        this.transform.position.z);
                    }
                }

                if (swipeControls.SwipeRight)

                {
                    if (this.transform.position.z == 0 || this.transform.position.z == -4)
                    {
                        this.newPosition = new Vector3(
                        this.transform.position.x,
                        this.transform.position.y,
                        this.transform.position.z + 4.0f);
                    }
                }


                if (swipeControls.SwipeLeft)
                {
                    if (this.transform.position.z == 0 || this.transform.position.z == 4)
                    {
                        this.newPosition = new Vector3(
                        this.transform.position.x,
                        this.transform.position.y,
                        this.transform.position.z - 4.0f);
                    }
                }
            }

            else
            {
                // At 25 units per second one 4-unit step takes 0.16 s, about 0.42 units per frame
                // at 60 fps, with the final frame landing exactly on the target.
                this.transform.position = Vector3.MoveTowards(this.transform.position, newPosition, 25f * Time.deltaTime);
            }
        }
    }

    /// <summary>
    /// All obstacle handling is passed to the live InstructionSceneManager, else to GameManager,
    /// when the ball leaves a trigger, not when it enters.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        // Checked on every exit, so if an instruction scene manager exists, GameManager.Collision
        // is never reached.
        if (InstructionSceneManager.Instance != null)
        {
            InstructionSceneManager.Instance.Collision(other);
        }
        else
        {
            game.Collision(other);
        }
    }
}
