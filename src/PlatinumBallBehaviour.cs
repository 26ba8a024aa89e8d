/*
 * Moves a kinematic ball between nine cells of a 3x3 grid in y and z (each -4, 0 or 4) from keys
 * or swipes, and builds rows of nine cubes at a lower x than the ball. Update starts a new step
 * only once the ball has reached newPosition, then eases it toward that target. OnCollisionExit
 * dispatches on the tag of the cube the ball leaves: it adjusts the static GameManager score and
 * the gold total kept in PlayerPrefs, spawns further rows and destroys the row just passed. Each
 * row is parented to a fresh empty GameObject, so destroying that parent removes all nine cubes at
 * once. distanceToBall, shared by all three spawners, sets how far from the ball new rows appear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlatinumBallBehaviour : MonoBehaviour

{
    /// <summary>
    /// The ball starts at x 45 on the centre cell; with the initial gap of 30 the first row lands
    /// at x 15.
    /// </summary>
    public Vector3 startPos = new Vector3(45f, 0, 0);

    /// <summary>
    /// Must be the ball's own Rigidbody: the spawners read rig.transform.position as the ball's x,
    /// and a Bomb hit switches it out of kinematic mode.
    /// </summary>
    public Rigidbody rig;
    /// <summary>
    /// Target cell of the current step; Update treats the ball as idle only while its position
    /// equals this value.
    /// </summary>
    public Vector3 newPosition;

    private Vector2 touchPos;
    private Vector2 touchPos2;

    public GameObject redObject;
    public GameObject greenObject;
    public GameObject bombObject;
    public GameObject goldObject;

    /// <summary>
    /// Variants used only by Spawner2, plus goldObject2 for RoseGoldSpawner's all-gold walls;
    /// bombObject is shared with Spawner.
    /// </summary>
    public GameObject redObject2;
    public GameObject greenObject2;
    public GameObject goldObject2;

    /// <summary>
    /// Instantiated by Spawner whenever a roll or a column fix-up yields the type code 5.
    /// </summary>
    public GameObject rosegoldlObject;

    /// <summary>
    /// Its SwipeUp, SwipeDown, SwipeRight and SwipeLeft flags are read on each idle frame,
    /// alongside the keys.
    /// </summary>
    public Swipe swipeControls;

    Vector3 desiredPosition;

    /// <summary>
    /// Gap in x between the ball and a new row. It is 30 at Start and becomes 55 after a Red or
    /// Green hit at score 75 or more, or a Gold hit at 130 or more; this class never lowers it.
    /// </summary>
    float distanceToBall;

    private void Start()
    {
        distanceToBall = 30f;
        transform.position = startPos;
        // Starting the target equal to the position makes Update treat the ball as idle from the
        // first frame.
        newPosition = startPos;

        // Kinematic, so physics forces do not move the ball; only Update writes its position until
        // a Bomb hit turns physics on. detectCollisions keeps the collision callbacks running.
        rig.isKinematic = true;
        rig.detectCollisions = true;
        // Spawns the first row at x 45 - 30 = 15.
        Spawner();
    }

    void Update()
    {

        // While the game is over or paused, the ball neither starts nor continues a step.
        if (GameManager.gameOver == false && GameManager.gamePaused == false)


        {
            // MoveTowards returns newPosition itself once the remaining distance fits in one
            // frame's step. That makes this test true as soon as a step ends, and the exact y and
            // z checks below then see clean -4, 0 or 4 values.
            if (transform.position == newPosition)

            {

                // Copies the actual position into the target, because Unity's Vector3 equality
                // tolerates tiny differences; with no input the ball stays idle.
                newPosition = transform.position;


                // A key moves the ball only one cell, and only when the next cell exists: W adds 4
                // to y from 0 or -4, so at y 4 it does nothing, and S mirrors this downward. The
                // checks run in sequence and each builds from the current position, so if several
                // inputs fire in one frame the last matching one decides the step.
                if (Input.GetKeyDown(KeyCode.W))

                {
                    if (transform.position.y == 0 || transform.position.y == -4)
                        newPosition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);


                }

                if (Input.GetKeyDown(KeyCode.S))

                {
                    if (transform.position.y == 0 || transform.position.y == 4)
                        newPosition = new Vector3(transform.position.x, transform.position.y - 4, transform.position.z);


                }

                // D and A move along z the same way, keeping z within -4..4; for example, pressing
                // D at z 4 is ignored.
                if (Input.GetKeyDown(KeyCode.D))

                {
                    if (transform.position.z == 0 || transform.position.z == -4)
                        newPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z + 4);


                }

                if (Input.GetKeyDown(KeyCode.A))

                {
                    if (transform.position.z == 0 || transform.position.z == 4)
                        newPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z - 4);


                }

                // Swipes follow exactly the key rules and write the same target, so a swipe and a
                // key in one frame still produce a single one-cell step.
                if (swipeControls.SwipeUp)
                {
                    if (transform.position.y == 0 || transform.position.y == -4)
                        newPosition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);

                }

                if (swipeControls.SwipeDown)
                {
                    if (transform.position.y == 0 || transform.position.y == 4)
                        newPosition = new Vector3(transform.position.x, transform.position.y - 4, transform.position.z);

                }

                if (swipeControls.SwipeRight)
                {
                    if (transform.position.z == 0 || transform.position.z == -4)
                        newPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z + 4);


                }

                if (swipeControls.SwipeLeft)
                {
                    if (transform.position.z == 0 || transform.position.z == 4)
                        newPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z - 4);


                }

            }
            else
            {
                // At 25 units per second a 4-unit step takes 0.16 s, and the target cannot change
                // until the ball arrives.
                transform.position = Vector3.MoveTowards(transform.position, newPosition, 25f * Time.deltaTime);
            }
        }

    }


    /// <summary>
    /// Runs when contact with a cube ends, so scoring and spawning happen as the ball leaves it.
    /// Each tag is tested separately, but an object has a single tag, so at most one branch acts
    /// per call.
    /// </summary>
    void OnCollisionExit(Collision c)

    {
        // Rose gold adds a normal row plus three all-gold walls placed 3, 5 and 7 units beyond the
        // usual gap; the row it belonged to is not destroyed here.
        if (c.gameObject.tag == "RoseGold")
        {
            Spawner();
            RoseGoldSpawner(3);
            RoseGoldSpawner(5);
            RoseGoldSpawner(7);

        }
        if (c.gameObject.tag == "Red")
        {
            // Thresholds use the score before this hit. At 15 or more an extra row appears 9 units
            // further out; at 75 or more the gap becomes 55 and a second extra row goes 18
            // further. Example: at score 80 with gap 30, rows land at ball x - 39, then ball x -
            // 73, then Spawner's row at ball x - 55, because the gap changes before the later
            // calls.
            if (GameManager.score >= 15)
            {
                Spawner2(9);
            }

            if (GameManager.score >= 75)
            {
                distanceToBall = 55f;
                Spawner2(18);
            }

            // Red costs one point but never takes the score below zero.
            if (GameManager.score > 0)
                GameManager.score--;
            Spawner();
            // The tagged cube's parent is the empty holder its spawner created, so this removes
            // the whole row of nine.
            Destroy(c.gameObject.transform.parent.gameObject);
        }

        if (c.gameObject.tag == "Green")
        {
            if (GameManager.score >= 15)
            {
                Spawner2(9);
            }

            if (GameManager.score >= 75)
            {
                distanceToBall = 55f;
                Spawner2(18);
            }

            // Points are added after the threshold checks. A score of 14 becomes 16 on this hit,
            // but the extra rows start only from the next hit.
            GameManager.score += 2;
            Spawner();
            Destroy(c.gameObject.transform.parent.gameObject);
        }

        // A Spawner-tagged object only adds a row; nothing is scored or destroyed.
        if (c.gameObject.tag == "Spawner")
        {
            Spawner();
        }

        if (c.gameObject.tag == "Destroyer")
        {
            // Removes the hit object's parent together with all its children, with no change to
            // the score.
            Destroy(c.gameObject.transform.parent.gameObject);
        }

        if (c.gameObject.tag == "Bomb")
        {
            // Turning kinematic off hands the ball to physics, and gameOver stops Update from
            // moving it; no row is destroyed.
            rig.isKinematic = false;
            GameManager.gameOver = true;
        }

        if (c.gameObject.tag == "Gold")
        {

            if (GameManager.score >= 15)
            {
                Spawner2(9);
            }

            // Gold keeps the 15 threshold for the first extra row but waits for 130 before
            // widening the gap.
            if (GameManager.score >= 130)
            {
                distanceToBall = 55f;
                Spawner2(18);
            }

            GameManager.score += 2;
            // The gold total is stored in PlayerPrefs under the key Gold, so it persists between
            // sessions; GetInt returns 0 when the key is absent. GameManager.goldScores is
            // reloaded from storage before adding 2, so a stored 10 becomes 12 in both places.
            GameManager.goldScores = PlayerPrefs.GetInt("Gold");
            GameManager.goldScores += 2;
            PlayerPrefs.SetInt("Gold", GameManager.goldScores);
            // Here the row is destroyed before the new one is spawned, the reverse of the Red and
            // Green order.
            Destroy(c.gameObject.transform.parent.gameObject);
            Spawner();
        }

        // The Gold2, Red2 and Green2 branches score like their plain counterparts and destroy the
        // row, but they spawn nothing and skip the threshold checks.
        if (c.gameObject.tag == "Gold2")
        {
            GameManager.score += 2;
            GameManager.goldScores = PlayerPrefs.GetInt("Gold");
            GameManager.goldScores += 2;
            PlayerPrefs.SetInt("Gold", GameManager.goldScores);
            Destroy(c.gameObject.transform.parent.gameObject);
        }

        if (c.gameObject.tag == "Red2")
        {
            // There is no zero check here, so this path can take the score below zero.
            GameManager.score--;
            Destroy(c.gameObject.transform.parent.gameObject);
        }

        if (c.gameObject.tag == "Green2")
        {
            GameManager.score += 2;
            Destroy(c.gameObject.transform.parent.gameObject);
        }

    }

    private IEnumerator Timer()
    {
        yield return new WaitForSeconds(3f);
    }


    /// <summary>
    /// Builds one row of nine cubes at x = ball x - distanceToBall, one per grid cell. The nine
    /// rolls are grouped by column: slots 1-3 fill z 0, slots 4-6 fill z 4 and slots 7-9 fill z -4,
    /// each from top (y 4) to bottom (y -4). Each roll maps to a type code through its own
    /// thresholds, a per-column fix-up then adjusts the codes, and a switch instantiates the
    /// matching prefab.
    /// </summary>
    private void Spawner()

    {

        // Empty holder for the row; collision handling destroys a cube's parent, which is this
        // object.
        GameObject obstacle = new GameObject();

        GameObject redCube = null;
        GameObject redCube2 = null;
        GameObject redCube3 = null;
        GameObject greenCube = null;
        GameObject greenCube2 = null;
        GameObject greenCube3 = null;
        GameObject goldCube3 = null;
        GameObject goldCube = null;
        GameObject goldCube2 = null;

        // Each roll is uniform over 0 to about 3.5 (greenSpawn2 reaches 3.51075), and the
        // if-chains below turn it into a type code; for example, 0.7 gives red and 1.4 gives
        // green.
        float redSpawn = Random.RandomRange(0, 3.5075f);
        float redSpawn2 = Random.RandomRange(0, 3.5075f);
        float redSpawn3 = Random.RandomRange(0, 3.5075f);
        float greenSpawn = Random.RandomRange(0, 3.5075f);
        float greenSpawn2 = Random.RandomRange(0, 3.51075f);
        float greenSpawn3 = Random.RandomRange(0, 3.5075f);
        float goldSpawn = Random.RandomRange(0, 3.5075f);
        float goldSpawn2 = Random.RandomRange(0, 3.5075f);
        float goldSpawn3 = Random.RandomRange(0, 3.5075f);

        //red = 1
        //green = 2
        //bomb = 3
        //gold = 4
        int r = 1;
        int g = 2;
        int b = 3;
        int gold = 4;
        // Code 5 selects rosegoldlObject; here only slot 8 and the z 4 column fix-up produce it.
        int rO = 5;

        int randomSpawn = 0;
        int randomSpawn2 = 0;
        int randomSpawn3 = 0;
        int randomSpawn4 = 0;
        int randomSpawn5 = 0;
        int randomSpawn6 = 0;

        int randomSpawn7 = 0;
        int randomSpawn8 = 0;
        int randomSpawn9 = 0;

        // Top of the z -4 column: up to 1 is red, up to 2 green and up to 3.5 bomb. Only the
        // sliver above 3.5, about 0.2 percent of rolls, is gold.
        if (goldSpawn <= 1)
            randomSpawn7 = r;
        else if (goldSpawn > 1 && goldSpawn <= 2)
            randomSpawn7 = g;
        else if (goldSpawn > 2 && goldSpawn <= 3)
            randomSpawn7 = b;
        else if (goldSpawn > 3 && goldSpawn <= 3.5f)
            randomSpawn7 = b;
        else
            randomSpawn7 = gold;

        // Middle of the z -4 column: 2 to 2.8 is red and 2.8 to 3 is rose gold, about 5.7 percent
        // of rolls.
        if (goldSpawn2 <= 1)
            randomSpawn8 = r;
        else if (goldSpawn2 > 1 && goldSpawn2 <= 2)
            randomSpawn8 = g;
        else if (goldSpawn2 > 2 && goldSpawn2 <= 2.8)
            randomSpawn8 = r;
        else if (goldSpawn2 > 2.8 && goldSpawn2 <= 3)
            randomSpawn8 = rO;
        else if (goldSpawn2 > 3 && goldSpawn2 <= 3.5)
            randomSpawn8 = b;
        else
            randomSpawn8 = gold;


        // Bottom of the z -4 column: red up to 2, green up to 3, bomb up to 3.5 and gold above.
        if (goldSpawn3 <= 1)
            randomSpawn9 = r;
        else if (goldSpawn3 > 1 && goldSpawn3 <= 2)
            randomSpawn9 = r;
        else if (goldSpawn3 > 2 && goldSpawn3 <= 3)
            randomSpawn9 = g;
        else if (goldSpawn3 > 3 && goldSpawn3 <= 3.5)
            randomSpawn9 = b;
        else
            randomSpawn9 = gold;

        // Column fix-ups run in order: a column of three reds gets a green top, then any column
        // holding both a bomb and a red gets a green middle. Example: red, bomb, red becomes red,
        // green, red.
        if (randomSpawn7 == r && randomSpawn8 == r && randomSpawn9 == r)
            randomSpawn7 = g;
        if (randomSpawn7 == b || randomSpawn8 == b || randomSpawn9 == b)
            if (randomSpawn7 == r || randomSpawn8 == r || randomSpawn9 == r)
                randomSpawn8 = g;



        // Every code the mappings and fix-ups can produce for these slots has a case, so each of
        // the nine cubes exists before the positioning below.
        switch (randomSpawn7)
        {
            case 1:
                redCube3 = Instantiate(redObject);
                break;
            case 2:
                redCube3 = Instantiate(greenObject);
                break;
            case 3:
                redCube3 = Instantiate(bombObject);
                break;
            case 4:
                redCube3 = Instantiate(goldObject);
                break;
        }

        switch (randomSpawn8)
        {
            case 1:
                goldCube3 = Instantiate(redObject);
                break;
            case 2:
                goldCube3 = Instantiate(greenObject);
                break;
            case 3:
                goldCube3 = Instantiate(bombObject);
                break;
            case 4:
                goldCube3 = Instantiate(goldObject);
                break;
            case 5:
                goldCube3 = Instantiate(rosegoldlObject);
                break;
        }

        switch (randomSpawn9)
        {
            case 1:
                goldCube = Instantiate(redObject);
                break;
            case 2:
                goldCube = Instantiate(greenObject);
                break;
            case 3:
                goldCube = Instantiate(bombObject);
                break;
            case 4:
                goldCube = Instantiate(goldObject);
                break;
        }

        // Slots 1-3 (the z 0 column, top to bottom) never hold gold. Above 3 is a bomb; below
        // that, the top maps 2 to 3 to red, the middle maps 1 to 3 to green and the bottom maps 0
        // to 2 to red. A top roll of 2.5, for instance, gives red.
        if (redSpawn <= 1)
            randomSpawn = r;
        else if (redSpawn > 1 && redSpawn <= 2)
            randomSpawn = g;
        else if (redSpawn > 2 && redSpawn <= 3)
            randomSpawn = r;
        else
            randomSpawn = b;



        if (redSpawn2 <= 1)
            randomSpawn2 = r;
        else if (redSpawn2 > 1 && redSpawn2 <= 2)
            randomSpawn2 = g;
        else if (redSpawn2 > 2 && redSpawn2 <= 3)
            randomSpawn2 = g;
        else
            randomSpawn2 = b;

        if (redSpawn3 <= 1)
            randomSpawn3 = r;
        else if (redSpawn3 > 1 && redSpawn3 <= 2)
            randomSpawn3 = r;
        else if (redSpawn3 > 2 && redSpawn3 <= 3)
            randomSpawn3 = g;
        else
            randomSpawn3 = b;


        if (randomSpawn == r && randomSpawn2 == r && randomSpawn3 == r)
            randomSpawn = g;
        if (randomSpawn == b || randomSpawn2 == b || randomSpawn3 == b)
            if (randomSpawn == r || randomSpawn2 == r || randomSpawn3 == r)
                randomSpawn2 = g;



        switch (randomSpawn)
        {
            case 1:
                redCube = Instantiate(redObject);
                break;
            case 2:
                redCube = Instantiate(greenObject);
                break;
            case 3:
                redCube = Instantiate(bombObject);
                break;
        }

        switch (randomSpawn2)
        {
            case 1:
                redCube2 = Instantiate(redObject);
                break;
            case 2:
                redCube2 = Instantiate(greenObject);
                break;
            case 3:
                redCube2 = Instantiate(bombObject);
                break;
        }

        switch (randomSpawn3)

        {
            case 1:
                greenCube = Instantiate(redObject);
                break;
            case 2:
                greenCube = Instantiate(greenObject);
                break;
            case 3:
                greenCube = Instantiate(bombObject);
                break;
        }

        // Slots 4-6 (the z 4 column) reuse the same three mappings as slots 1-3.
        if (greenSpawn <= 1)
            randomSpawn4 = r;
        else if (greenSpawn > 1 && greenSpawn <= 2)
            randomSpawn4 = g;
        else if (greenSpawn > 2 && greenSpawn <= 3)
            randomSpawn4 = r;
        else
            randomSpawn4 = b;

        if (greenSpawn2 <= 1)
            randomSpawn5 = r;
        else if (greenSpawn2 > 1 && greenSpawn2 <= 2)
            randomSpawn5 = g;
        else if (greenSpawn2 > 2 && greenSpawn2 <= 3)
            randomSpawn5 = g;
        else
            randomSpawn5 = b;

        if (greenSpawn3 <= 1)
            randomSpawn6 = r;
        else if (greenSpawn3 > 1 && greenSpawn3 <= 2)
            randomSpawn6 = r;
        else if (greenSpawn3 > 2 && greenSpawn3 <= 3)
            randomSpawn6 = g;
        else
            randomSpawn6 = b;


        if (randomSpawn4 == r && randomSpawn5 == r && randomSpawn6 == r)
            randomSpawn4 = g;
        // In this column, a mix of bomb and red turns the middle cube into rose gold instead of
        // green.
        if (randomSpawn4 == b || randomSpawn5 == b || randomSpawn6 == b)
            if (randomSpawn4 == r || randomSpawn5 == r || randomSpawn6 == r)
                randomSpawn5 = rO;

        switch (randomSpawn4)
        {
            case 1:
                greenCube2 = Instantiate(redObject);
                break;
            case 2:
                greenCube2 = Instantiate(greenObject);
                break;
            case 3:
                greenCube2 = Instantiate(bombObject);
                break;
        }

        switch (randomSpawn5)
        {
            case 1:
                greenCube3 = Instantiate(redObject);
                break;
            case 2:
                greenCube3 = Instantiate(greenObject);
                break;
            case 3:
                greenCube3 = Instantiate(bombObject);
                break;
            case 5:
                greenCube3 = Instantiate(rosegoldlObject);
                break;
        }

        switch (randomSpawn6)
        {
            case 1:
                goldCube2 = Instantiate(redObject);
                break;
            case 2:
                goldCube2 = Instantiate(greenObject);
                break;
            case 3:
                goldCube2 = Instantiate(bombObject);
                break;

        }

        // Example: with the ball at x 45 and a gap of 30, the whole row sits at x 15; y and z pick
        // the cell.
        redCube.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 4, 0);

        redCube2.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 0, 0);

        redCube3.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 4, -4);


        goldCube3.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 0, -4);

        goldCube2.transform.position = new Vector3(rig.transform.position.x - distanceToBall, -4, 4);

        goldCube.transform.position = new Vector3(rig.transform.position.x - distanceToBall, -4, -4);



        greenCube.transform.position = new Vector3(rig.transform.position.x - distanceToBall, -4, 0);

        greenCube2.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 4, 4);

        greenCube3.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 0, 4);




        // SetParent keeps the world positions set above by default, so parenting does not move the
        // cubes.
        redCube.transform.SetParent(obstacle.transform);
        redCube2.transform.SetParent(obstacle.transform);
        redCube3.transform.SetParent(obstacle.transform);
        greenCube.transform.SetParent(obstacle.transform);
        greenCube2.transform.SetParent(obstacle.transform);
        greenCube3.transform.SetParent(obstacle.transform);
        goldCube3.transform.SetParent(obstacle.transform);
        goldCube.transform.SetParent(obstacle.transform);
        goldCube2.transform.SetParent(obstacle.transform);

    }

    /// <summary>
    /// Builds the same nine-cell row as Spawner, plusDist units beyond the usual gap, from the red,
    /// green and gold variant prefabs plus the shared bomb. Its mappings differ slightly: the top
    /// of the z -4 column maps 2 to 3 to red, the middle maps 2 to 3 to green with no rose gold,
    /// and the z 4 column fix-up uses green. Example: ball x 45, gap 55 and plusDist 18 place the
    /// row at x -28.
    /// </summary>
    public void Spawner2(float plusDist)

    {

        GameObject obstacle = new GameObject();

        GameObject redCube = null;
        GameObject redCube2 = null;
        GameObject redCube3 = null;
        GameObject greenCube = null;
        GameObject greenCube2 = null;
        GameObject greenCube3 = null;
        GameObject goldCube3 = null;
        GameObject goldCube = null;
        GameObject goldCube2 = null;

        float redSpawn = Random.RandomRange(0, 3.5075f);
        float redSpawn2 = Random.RandomRange(0, 3.5075f);
        float redSpawn3 = Random.RandomRange(0, 3.5075f);
        float greenSpawn = Random.RandomRange(0, 3.5075f);
        float greenSpawn2 = Random.RandomRange(0, 3.51075f);
        float greenSpawn3 = Random.RandomRange(0, 3.5075f);
        float goldSpawn = Random.RandomRange(0, 3.5075f);
        float goldSpawn2 = Random.RandomRange(0, 3.5075f);
        float goldSpawn3 = Random.RandomRange(0, 3.5075f);

        //red = 1
        //green = 2
        //bomb = 3
        //gold = 4
        int r = 1;
        int g = 2;
        int b = 3;
        int gold = 4;


        int randomSpawn = 0;
        int randomSpawn2 = 0;
        int randomSpawn3 = 0;
        int randomSpawn4 = 0;
        int randomSpawn5 = 0;
        int randomSpawn6 = 0;

        int randomSpawn7 = 0;
        int randomSpawn8 = 0;
        int randomSpawn9 = 0;

        if (goldSpawn <= 1)
            randomSpawn7 = r;
        else if (goldSpawn > 1 && goldSpawn <= 2)
            randomSpawn7 = g;
        else if (goldSpawn > 2 && goldSpawn <= 3)
            randomSpawn7 = r;
        else if (goldSpawn > 3 && goldSpawn <= 3.5f)
            randomSpawn7 = b;
        else
            randomSpawn7 = gold;

        if (goldSpawn2 <= 1)
            randomSpawn8 = r;
        else if (goldSpawn2 > 1 && goldSpawn2 <= 2)
            randomSpawn8 = g;
        else if (goldSpawn2 > 2 && goldSpawn2 <= 3)
            randomSpawn8 = g;
        else if (goldSpawn2 > 3 && goldSpawn2 <= 3.5)
            randomSpawn8 = b;
        else
            randomSpawn8 = gold;


        if (goldSpawn3 <= 1)
            randomSpawn9 = r;
        else if (goldSpawn3 > 1 && goldSpawn3 <= 2)
            randomSpawn9 = r;
        else if (goldSpawn3 > 2 && goldSpawn3 <= 3)
            randomSpawn9 = g;
        else if (goldSpawn3 > 3 && goldSpawn3 <= 3.5)
            randomSpawn9 = b;
        else
            randomSpawn9 = gold;

        if (randomSpawn7 == r && randomSpawn8 == r && randomSpawn9 == r)
            randomSpawn7 = g;
        if (randomSpawn7 == b || randomSpawn8 == b || randomSpawn9 == b)
            if (randomSpawn7 == r || randomSpawn8 == r || randomSpawn9 == r)
                randomSpawn8 = g;



        // Codes here stay within 1-4, and every one has a case, so no slot is left empty before
        // positioning.
        switch (randomSpawn7)
        {
            case 1:
                redCube3 = Instantiate(redObject2);
                break;
            case 2:
                redCube3 = Instantiate(greenObject2);
                break;
            case 3:
                redCube3 = Instantiate(bombObject);
                break;
            case 4:
                redCube3 = Instantiate(goldObject2);
                break;
        }

        switch (randomSpawn8)
        {
            case 1:
                goldCube3 = Instantiate(redObject2);
                break;
            case 2:
                goldCube3 = Instantiate(greenObject2);
                break;
            case 3:
                goldCube3 = Instantiate(bombObject);
                break;
            case 4:
                goldCube3 = Instantiate(goldObject2);
                break;
        }

        switch (randomSpawn9)
        {
            case 1:
                goldCube = Instantiate(redObject2);
                break;
            case 2:
                goldCube = Instantiate(greenObject2);
                break;
            case 3:
                goldCube = Instantiate(bombObject);
                break;
            case 4:
                goldCube = Instantiate(goldObject2);
                break;
        }

        if (redSpawn <= 1)
            randomSpawn = r;
        else if (redSpawn > 1 && redSpawn <= 2)
            randomSpawn = g;
        else if (redSpawn > 2 && redSpawn <= 3)
            randomSpawn = r;
        else
            randomSpawn = b;



        if (redSpawn2 <= 1)
            randomSpawn2 = r;
        else if (redSpawn2 > 1 && redSpawn2 <= 2)
            randomSpawn2 = g;
        else if (redSpawn2 > 2 && redSpawn2 <= 3)
            randomSpawn2 = g;
        else
            randomSpawn2 = b;

        if (redSpawn3 <= 1)
            randomSpawn3 = r;
        else if (redSpawn3 > 1 && redSpawn3 <= 2)
            randomSpawn3 = r;
        else if (redSpawn3 > 2 && redSpawn3 <= 3)
            randomSpawn3 = g;
        else
            randomSpawn3 = b;


        if (randomSpawn == r && randomSpawn2 == r && randomSpawn3 == r)
            randomSpawn = g;
        if (randomSpawn == b || randomSpawn2 == b || randomSpawn3 == b)
            if (randomSpawn == r || randomSpawn2 == r || randomSpawn3 == r)
                randomSpawn2 = g;



        switch (randomSpawn)
        {
            case 1:
                redCube = Instantiate(redObject2);
                break;
            case 2:
                redCube = Instantiate(greenObject2);
                break;
            case 3:
                redCube = Instantiate(bombObject);
                break;
        }

        switch (randomSpawn2)
        {
            case 1:
                redCube2 = Instantiate(redObject2);
                break;
            case 2:
                redCube2 = Instantiate(greenObject2);
                break;
            case 3:
                redCube2 = Instantiate(bombObject);
                break;
        }

        switch (randomSpawn3)

        {
            case 1:
                greenCube = Instantiate(redObject2);
                break;
            case 2:
                greenCube = Instantiate(greenObject2);
                break;
            case 3:
                greenCube = Instantiate(bombObject);
                break;
        }

        if (greenSpawn <= 1)
            randomSpawn4 = r;
        else if (greenSpawn > 1 && greenSpawn <= 2)
            randomSpawn4 = g;
        else if (greenSpawn > 2 && greenSpawn <= 3)
            randomSpawn4 = r;
        else
            randomSpawn4 = b;

        if (greenSpawn2 <= 1)
            randomSpawn5 = r;
        else if (greenSpawn2 > 1 && greenSpawn2 <= 2)
            randomSpawn5 = g;
        else if (greenSpawn2 > 2 && greenSpawn2 <= 3)
            randomSpawn5 = g;
        else
            randomSpawn5 = b;

        if (greenSpawn3 <= 1)
            randomSpawn6 = r;
        else if (greenSpawn3 > 1 && greenSpawn3 <= 2)
            randomSpawn6 = r;
        else if (greenSpawn3 > 2 && greenSpawn3 <= 3)
            randomSpawn6 = g;
        else
            randomSpawn6 = b;


        if (randomSpawn4 == r && randomSpawn5 == r && randomSpawn6 == r)
            randomSpawn4 = g;
        if (randomSpawn4 == b || randomSpawn5 == b || randomSpawn6 == b)
            if (randomSpawn4 == r || randomSpawn5 == r || randomSpawn6 == r)
                randomSpawn5 = g;

        switch (randomSpawn4)
        {
            case 1:
                greenCube2 = Instantiate(redObject2);
                break;
            case 2:
                greenCube2 = Instantiate(greenObject2);
                break;
            case 3:
                greenCube2 = Instantiate(bombObject);
                break;
        }

        switch (randomSpawn5)
        {
            case 1:
                greenCube3 = Instantiate(redObject2);
                break;
            case 2:
                greenCube3 = Instantiate(greenObject2);
                break;
            case 3:
                greenCube3 = Instantiate(bombObject);
                break;
        }

        switch (randomSpawn6)
        {
            case 1:
                goldCube2 = Instantiate(redObject2);
                break;
            case 2:
                goldCube2 = Instantiate(greenObject2);
                break;
            case 3:
                goldCube2 = Instantiate(bombObject);
                break;
        }

        // plusDist is subtracted on top of distanceToBall, so a larger value places the row
        // further toward negative x.
        redCube.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, 0);

        redCube2.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, 0);

        redCube3.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, -4);


        goldCube3.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, -4);

        goldCube2.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, 4);

        goldCube.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, -4);



        greenCube.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, 0);

        greenCube2.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, 4);

        greenCube3.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, 4);




        redCube.transform.SetParent(obstacle.transform);
        redCube2.transform.SetParent(obstacle.transform);
        redCube3.transform.SetParent(obstacle.transform);
        greenCube.transform.SetParent(obstacle.transform);
        greenCube2.transform.SetParent(obstacle.transform);
        greenCube3.transform.SetParent(obstacle.transform);
        goldCube3.transform.SetParent(obstacle.transform);
        goldCube.transform.SetParent(obstacle.transform);
        goldCube2.transform.SetParent(obstacle.transform);

    }

    /// <summary>
    /// Fills all nine cells with goldObject2 under one new holder, at ball x - distanceToBall -
    /// plusDist. With a gap of 30, the calls with 3, 5 and 7 put the three walls 33, 35 and 37
    /// units below the ball's x. Cubes 1-3 fill the z 0 column, 4-6 the z 4 column and 7-9 the z -4
    /// column.
    /// </summary>
    public void RoseGoldSpawner(float plusDist)

    {

        GameObject obstacle = new GameObject();



        GameObject goldCube = Instantiate(goldObject2);
        GameObject goldCube2 = Instantiate(goldObject2);
        GameObject goldCube3 = Instantiate(goldObject2);
        GameObject goldCube4 = Instantiate(goldObject2);
        GameObject goldCube5 = Instantiate(goldObject2);
        GameObject goldCube6 = Instantiate(goldObject2);
        GameObject goldCube7 = Instantiate(goldObject2);
        GameObject goldCube8 = Instantiate(goldObject2);
        GameObject goldCube9 = Instantiate(goldObject2);





        goldCube3.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, 0);

        goldCube2.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, 0);

        goldCube.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, 0);


        goldCube9.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, -4);

        goldCube8.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, -4);

        goldCube7.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, -4);



        goldCube4.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, 4);

        goldCube5.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, 4);

        goldCube6.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, 4);




        // All nine share one parent, so a hit that destroys a cube's parent removes the whole
        // wall.
        goldCube.transform.SetParent(obstacle.transform);
        goldCube2.transform.SetParent(obstacle.transform);
        goldCube3.transform.SetParent(obstacle.transform);
        goldCube4.transform.SetParent(obstacle.transform);
        goldCube5.transform.SetParent(obstacle.transform);
        goldCube6.transform.SetParent(obstacle.transform);
        goldCube7.transform.SetParent(obstacle.transform);
        goldCube8.transform.SetParent(obstacle.transform);
        goldCube9.transform.SetParent(obstacle.transform);

    }

}
