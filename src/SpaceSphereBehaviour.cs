/*
 * Moves the player sphere around a three-by-three grid of lanes, where y and z are each -4, 0 or
 * 4, and keeps building rows of pickups and bombs in front of it. Start places the sphere, sets
 * GameManager.score to 100 and builds the first row. Update turns key presses and the Swipe flags
 * into a target cell and glides the sphere there. OnCollisionExit reacts to each tagged object the
 * sphere leaves: it changes the shared GameManager score and the stored gold count, destroys the
 * touched item, and calls Spawner, Spawner2 or RoseGoldSpawner for new rows. Every spawn method
 * places its row at the sphere's x minus distanceToBall, so raising that field pushes all later
 * rows farther away.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// rig, swipeControls and every prefab field are dereferenced without checks in Start, Update and
/// the spawn methods, so they must all be assigned in the Inspector before play starts.
/// </summary>
public class SpaceSphereBehaviour : MonoBehaviour {

    /// <summary>
    /// Kept kinematic so that only Update moves the sphere, until a Bomb contact turns that off.
    /// Its x is the reference point from which every new row is measured.
    /// </summary>
    public Rigidbody rig;
    /// <summary>
    /// Target cell of the current move. Update reads input only while transform.position equals
    /// this value, so one move must finish before the next one can start.
    /// </summary>
    public Vector3 newPosition;

    private Vector2 touchPos;
    private Vector2 touchPos2;
    /// <summary>
    /// Prefabs picked by cell code: 1 red, 2 green, 3 bomb, 4 gold, 5 rose gold. Spawner uses the
    /// plain ones, Spawner2 the "2" variants plus the shared bombObject, and RoseGoldSpawner uses
    /// only goldObject2.
    /// </summary>
    public GameObject redObject;
    public GameObject greenObject;
    public GameObject bombObject;
    public GameObject goldObject;
    public GameObject redObject2;
    public GameObject greenObject2;
    public GameObject goldObject2;
    public GameObject rosegoldlObject;
    /// <summary>
    /// Read every frame alongside the keyboard; its four swipe flags follow the same lane rules as
    /// w, s, d and a.
    /// </summary>
    public Swipe swipeControls;
    private Vector3 desiredPosition;
    /// <summary>
    /// Gap along x between the sphere and a newly spawned row. Start sets it to 30 and some
    /// collisions raise it to 55; nothing in this class lowers it again.
    /// </summary>
    private float distanceToBall;

    /// <summary>
    /// With the default x of 45 and the starting gap of 30, the first row lands at x = 15.
    /// </summary>
    public Vector3 startPos = new Vector3(45.0f, 0.0f, 0.0f);

    /// <summary>
    /// Puts the sphere and its target on the same point, so Update treats it as idle and accepts
    /// input on the first frame.
    /// </summary>
    private void Start() {

        distanceToBall = 30.0f;

        transform.position = startPos;
        newPosition = startPos;

        // Kinematic with collisions still detected, so the sphere is moved only by this script
        // while contacts are still reported.
        rig.isKinematic = true;
        rig.detectCollisions = true;

        // Every run starts from 100. Red hits take one point, Green and Gold hits add one, and the
        // thresholds 15, 75 and 130 in OnCollisionExit are checked against this value.
        GameManager.score = 100;


        // Called last, because Spawner reads both distanceToBall and the sphere's position, which
        // are set above.
        Spawner();

    }

    /// <summary>
    /// Does nothing while GameManager reports game over or pause. Otherwise it either reads input,
    /// when the sphere rests on its target, or moves it one step closer.
    /// </summary>
    private void Update() {

        if (!GameManager.gameOver && !GameManager.gamePaused) {

            // Exact float comparison works here because Vector3.MoveTowards returns the target
            // itself once the remaining distance fits in one step, so the sphere lands exactly on
            // the lane value.
            if (transform.position == newPosition) {

                newPosition = transform.position;

                // Each move steps 4 units and is allowed only from a lane that still has room: w
                // raises y only from -4 or 0, so at y = 4 it is ignored and y never leaves the
                // range -4 to 4.
                if (Input.GetKeyDown("w")) {

                    if (transform.position.y == 0.0f || transform.position.y == -4.0f) {

                        newPosition = new Vector3(transform.position.x, transform.position.y + 4.0f, transform.position.z);

                    }

                }


                if (Input.GetKeyDown("s")) {

                    if (transform.position.y == 0.0f || transform.position.y == 4.0f) {

                        newPosition = new Vector3(transform.position.x, transform.position.y - 4.0f, transform.position.z);

                    }
                }


                // d and a apply the same rule to z, moving between -4, 0 and 4.
                if (Input.GetKeyDown("d")) {

                    if (transform.position.z == 0.0f || transform.position.z == -4.0) {

                        newPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z + 4.0f);

                    }

                }


                if (Input.GetKeyDown("a")) {

                    if (transform.position.z == 0.0f || transform.position.z == 4.0f) {

                        newPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z - 4.0f);

                    }

                }


                // Each check builds its target from transform.position, not from newPosition. If
                // several inputs arrive in one frame, the last allowed one in the order w, s, d,
                // a, up, down, right, left wins, and they never combine into a diagonal.
                if (swipeControls.SwipeUp) {

                    if (transform.position.y == 0.0f || transform.position.y == -4.0f) {

                        newPosition = new Vector3(transform.position.x, transform.position.y + 4.0f, transform.position.z);

                    }

                }


                if (swipeControls.SwipeDown) {

                    if (transform.position.y == 0.0f || transform.position.y == 4.0f) {

                        newPosition = new Vector3(transform.position.x, transform.position.y - 4.0f, transform.position.z);

                    }

                }


                if (swipeControls.SwipeRight) {

                    if (transform.position.z == 0.0f || transform.position.z == -4.0f) {

                        newPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z + 4.0f);

                    }

                }


                if (swipeControls.SwipeLeft) {

                    if (transform.position.z == 0.0f || transform.position.z == 4.0f) {

                        newPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z - 4.0f);

                    }

                }

            }
            else {

                // At 25 units per second, a 4-unit lane change takes 0.16 seconds.
                transform.position = Vector3.MoveTowards(transform.position, newPosition, 25.0f * Time.deltaTime);
            }

        }

    }

    /// <summary>
    /// Fires when contact with an object ends, so each effect runs once per contact. The tag checks
    /// are separate ifs, but a tag can match only one of them.
    /// </summary>
    private void OnCollisionExit(Collision c) {

        // Builds a normal row plus three all-gold rows 3, 5 and 7 units beyond it. With the sphere
        // at x = 45 and a gap of 30, they land at x = 15, 12, 10 and 8.
        if (c.gameObject.tag == "RoseGold") {

            Spawner();

            RoseGoldSpawner(3.0f);
            RoseGoldSpawner(5.0f);
            RoseGoldSpawner(7.0f);


        }


        if (c.gameObject.tag == "Red") {

            // The score is tested before this hit changes it. At 15 or more, an extra Spawner2 row
            // is added 9 units beyond the usual gap.
            if (GameManager.score >= 15) {

                Spawner2(9.0f);

            }

            // From 75 up, the gap grows to 55 and a second extra row goes 18 beyond it. The 9-unit
            // row was placed first, with the old gap. On the first such hit with the sphere at x =
            // 45, rows land at 6 (45 - 30 - 9), -28 (45 - 55 - 18) and, from Spawner, -10 (45 -
            // 55).
            if (GameManager.score >= 75) {

                distanceToBall = 55.0f;
                Spawner2(18.0f);

            }


            // The score stops at zero: a Red hit at 0 leaves it at 0.
            if (GameManager.score > 0) {

                GameManager.score--;

            }


            Spawner();

            // Destroys the parent of the touched collider together with all its children. If the
            // collider sits on an instantiated item's root, that parent is the container a spawn
            // method built, so the whole row goes. Unity carries out the destruction at the end of
            // the frame.
            Destroy(c.gameObject.transform.parent.gameObject);

        }


        // Same extra-row rules as Red, but this adds one point and has no upper limit.
        if (c.gameObject.tag == "Green") {

            if (GameManager.score >= 15) {

                Spawner2(9.0f);

            }

            if (GameManager.score >= 75) {

                distanceToBall = 55.0f;
                Spawner2(18.0f);

            }

            GameManager.score++;

            Spawner();

            Destroy(c.gameObject.transform.parent.gameObject);

        }

        // Contact with an object tagged Spawner only builds the next standard row.
        if (c.gameObject.tag == "Spawner") {

            Spawner();

        }


        // Removes whatever owns the Destroyer-tagged collider, with all its children.
        if (c.gameObject.tag == "Destroyer") {

            Destroy(c.gameObject.transform.parent.gameObject);

        }


        // Ends the run. Turning off kinematic mode hands the sphere to physics, and gameOver stops
        // Update from moving it.
        if (c.gameObject.tag == "Bomb") {

            rig.isKinematic = false;

            GameManager.gameOver = true;

        }


        // Like Green, but the gap of 55 and the 18-unit row only start at a score of 130 instead
        // of 75.
        if (c.gameObject.tag == "Gold") {

            if (GameManager.score >= 15) {

                Spawner2(9.0f);

            }

            if (GameManager.score >= 130) {

                distanceToBall = 55.0f;
                Spawner2(18.0f);

            }

            GameManager.score++;

            // Reads the stored total before adding to it, so the lifetime gold count kept in
            // PlayerPrefs under "Gold" grows by one per pickup across sessions. GetInt returns 0
            // when the key has never been set.
            GameManager.goldScores = PlayerPrefs.GetInt("Gold");

            GameManager.goldScores++;

            PlayerPrefs.SetInt("Gold", GameManager.goldScores);

            Destroy(c.gameObject.transform.parent.gameObject);

            Spawner();

        }


        // Scores and counts gold like Gold, but builds no new rows.
        if (c.gameObject.tag == "Gold2") {

            GameManager.score++;
            GameManager.goldScores = PlayerPrefs.GetInt("Gold");

            GameManager.goldScores++;

            PlayerPrefs.SetInt("Gold", GameManager.goldScores);

            Destroy(c.gameObject.transform.parent.gameObject);

        }


        // Red2 and Green2 change the score by one and remove the item, without spawning anything.
        if (c.gameObject.tag == "Red2") {

            GameManager.score--;

            Destroy(c.gameObject.transform.parent.gameObject);

        }


        if (c.gameObject.tag == "Green2") {

            GameManager.score++;

            Destroy(c.gameObject.transform.parent.gameObject);

        }

    }

    private IEnumerator Timer() {

        yield return new WaitForSeconds(3.0f);

    }

    /// <summary>
    /// Builds one row of nine items in an empty container at x = sphere x - distanceToBall. The row
    /// has three columns at z = 0, -4 and 4, each holding y = 4, 0 and -4. Each cell's kind comes
    /// from one random float between 0 and about 3.5 compared against fixed bands; then two rules
    /// per column adjust the codes, and a switch instantiates the matching prefab. Every code the
    /// bands and rules can produce has a case in its switch, so all nine items exist when they are
    /// positioned.
    /// </summary>
    private void Spawner() {

        // An empty object that becomes the parent of all nine items, so the row can be found and
        // removed as one unit.
        GameObject spawner = new GameObject();
        GameObject item = null;
        GameObject item2 = null;
        GameObject item3 = null;
        GameObject item4 = null;
        GameObject item5 = null;
        GameObject item6 = null;
        GameObject item7 = null;
        GameObject item8 = null;
        GameObject item9 = null;


        //cubes

        float rnd1 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd2 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd3 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd4 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd5 = UnityEngine.Random.RandomRange(0.0f, 3.51075f);
        float rnd6 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);

        //spheres

        float rnd7 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd8 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd9 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);

        // These codes match the case labels in the switches below.
        int red = 1; //sphere or cube
        int green = 2;
        int bomb = 3;
        int gold = 4;
        int roseGold = 5;
        // cell1 to cell3 form the column at z = 0, cell7 to cell9 the column at z = -4, and cell4
        // to cell6 the column at z = 4, each listed from top (y = 4) to bottom (y = -4).
        int cell1 = 0;
        int cell2 = 0;
        int cell3 = 0;
        int cell4 = 0;
        int cell5 = 0;
        int cell6 = 0;
        int cell7 = 0;
        int cell8 = 0;
        int cell9 = 0;




        //spheres

        if (rnd7 <= 1.0f) {

            // Odds for rnd7, over 0 to 3.5075: up to 1 is red, up to 2 green, up to 3.5 bomb and
            // anything above is gold. That works out to about 28.5% red, 28.5% green, 42.8% bomb
            // and 0.2% gold.
            cell7 = red;
        }
        else if (rnd7 > 1.0f && rnd7 <= 2.0f) {

            cell7 = green;
        }
        else if (rnd7 > 2.0f && rnd7 <= 3.0f) {

            cell7 = bomb;
        }
        else if (rnd7 > 3.0f && rnd7 <= 3.5f) {

            cell7 = bomb;
        }
        else {

            cell7 = gold;
        }

        if (rnd8 <= 1.0f) {

            // rnd8 = 2.9 falls in the band from 2.8 to 3.0 and gives rose gold, the only rose-gold
            // band in this column. Overall the odds are about 51% red, 28.5% green, 5.7% rose
            // gold, 14.3% bomb and 0.2% gold.
            cell8 = red;
        }
        else if (rnd8 > 1.0f && rnd8 <= 2.0f) {

            cell8 = green;
        }
        else if (rnd8 > 2.0f && rnd8 <= 2.8) {

            cell8 = red;
        }
        else if (rnd8 > 2.8 && rnd8 <= 3.0f) {

            cell8 = roseGold;
        }
        else if (rnd8 > 3.0f && rnd8 <= 3.5) {

            cell8 = bomb;
        }
        else {

            cell8 = gold;
        }


        if (rnd9 <= 1.0f) {


            // Odds for rnd9 are about 57% red, 28.5% green, 14.3% bomb and 0.2% gold.
            cell9 = red;
        }
        else if (rnd9 > 1.0f && rnd9 <= 2.0f) {

            cell9 = red;
        }
        else if (rnd9 > 2.0f && rnd9 <= 3.0f) {

            cell9 = green;
        }
        else if (rnd9 > 3.0f && rnd9 <= 3.5) {

            cell9 = bomb;
        }
        else {

            cell9 = gold;
        }


        // A column never ends up all red: the top cell turns green.
        if (cell7 == red && cell8 == red && cell9 == red) {

            cell7 = green;
        }

        // If a column holds any bomb and any red, its middle cell is forced to green, even when
        // the middle cell was the bomb. For example, red, bomb, green becomes red, green, green.
        if (cell7 == bomb || cell8 == bomb || cell9 == bomb) {

            if (cell7 == red || cell8 == red || cell9 == red) {

                cell8 = green;
            }
        }


        switch (cell7) {

            case 1:
                item7 = Instantiate(redObject);
                break;
            case 2:

                item7 = Instantiate(greenObject);
                break;
            case 3:

                item7 = Instantiate(bombObject);
                break;
            case 4:

                item7 = Instantiate(goldObject);
                break;
            default:

                break;
        }


        //spheres
        switch (cell8) {

            case 1:

                item8 = Instantiate(redObject);
                break;
            case 2:

                item8 = Instantiate(greenObject);
                break;
            case 3:

                item8 = Instantiate(bombObject);
                break;
            case 4:

                item8 = Instantiate(goldObject);
                break;
            case 5:

                // Only cell8 can be rose gold in this column, so only this switch needs case 5.
                item8 = Instantiate(rosegoldlObject);
                break;
            default:

                break;

        }


        switch (cell9) {
            case 1:

                item9 = Instantiate(redObject);
                break;
            case 2:

                item9 = Instantiate(greenObject);
                break;
            case 3:

                item9 = Instantiate(bombObject);
                break;
            case 4:

                item9 = Instantiate(goldObject);
                break;
            default:

                break;
        }


        //cubes
        if (rnd1 <= 1.0f) {


            // These columns have no gold band. cell1 is red up to 1 and from 2 to 3, green from 1
            // to 2, and a bomb above 3: about 57% red, 28.5% green and 14.5% bomb.
            cell1 = red;
        }
        else if (rnd1 > 1.0f && rnd1 <= 2.0f) {

            cell1 = green;
        }
        else if (rnd1 > 2.0f && rnd1 <= 3.0f) {

            cell1 = red;
        }
        else {

            cell1 = bomb;
        }

        if (rnd2 <= 1.0f) {

            // cell2 leans green at about 57%, and cell3 has cell1's odds with the red and green
            // bands in a different order.
            cell2 = red;
        }
        else if (rnd2 > 1.0f && rnd2 <= 2.0f) {

            cell2 = green;
        }
        else if (rnd2 > 2.0f && rnd2 <= 3.0f) {
            cell2 = green;
        }
        else {

            cell2 = bomb;
        }

        if (rnd3 <= 1.0f) {

            cell3 = red;
        }
        else if (rnd3 > 1.0f && rnd3 <= 2.0f) {

            cell3 = red;
        }
        else if (rnd3 > 2.0f && rnd3 <= 3.0f) {

            cell3 = green;
        }
        else {

            cell3 = bomb;
        }

        if (cell1 == red && cell2 == red && cell3 == red) {

            cell1 = green;
        }

        // Same two column rules as the z = -4 column, applied here to z = 0.
        if (cell1 == bomb || cell2 == bomb || cell3 == bomb) {

            if (cell1 == red || cell2 == red || cell3 == red) {

                cell2 = green;
            }
        }

        switch (cell1) {

            case 1:

                item = Instantiate(redObject);
                break;
            case 2:

                item = Instantiate(greenObject);
                break;
            case 3:

                item = Instantiate(bombObject);
                break;
            default:
                break;
        }


        switch (cell2) {

            case 1:

                item2 = Instantiate(redObject);
                break;
            case 2:

                item2 = Instantiate(greenObject);
                break;
            case 3:

                item2 = Instantiate(bombObject);
                break;
            default:
                break;
        }

        switch (cell3) {
            case 1:

                item3 = Instantiate(redObject);
                break;
            case 2:

                item3 = Instantiate(greenObject);
                break;
            case 3:

                item3 = Instantiate(bombObject);
                break;
            default:
                break;
        }


        if (rnd4 <= 1.0f) {

            cell4 = red;
        }
        else if (rnd4 > 1.0f && rnd4 <= 2.0f) {

            cell4 = green;
        }
        else if (rnd4 > 2.0f && rnd4 <= 3.0f) {

            cell4 = red;
        }
        else {

            cell4 = bomb;
        }

        if (rnd5 <= 1.0f) {

            cell5 = red;
        }
        else if (rnd5 > 1.0f && rnd5 <= 2.0f) {

            cell5 = green;
        }
        else if (rnd5 > 2.0f && rnd5 <= 3.0f) {
            cell5 = green;
        }
        else {

            cell5 = bomb;
        }

        if (rnd6 <= 1.0f) {

            cell6 = red;
        }
        else if (rnd6 > 1.0f && rnd6 <= 2.0f) {

            cell6 = red;
        }
        else if (rnd6 > 2.0f && rnd6 <= 3.0f) {

            cell6 = green;
        }
        else {

            cell6 = bomb;
        }

        if (cell4 == red && cell5 == red && cell6 == red) {

            cell4 = green;
        }

        if (cell4 == bomb || cell5 == bomb || cell6 == bomb) {

            if (cell4 == red || cell5 == red || cell6 == red) {

                // This column repairs its middle cell with rose gold instead of green. Its bands
                // never produce rose gold, so in Spawner a rose-gold item appears at z = 4 only
                // through this rule, and only in the middle.
                cell5 = roseGold;
            }
        }


        switch (cell4) {

            case 1:

                item4 = Instantiate(redObject);
                break;
            case 2:

                item4 = Instantiate(greenObject);
                break;
            case 3:

                item4 = Instantiate(bombObject);
                break;
            default:
                break;
        }


        switch (cell5) {
            case 1:

                item5 = Instantiate(redObject);
                break;
            case 2:

                item5 = Instantiate(greenObject);
                break;
            case 3:

                item5 = Instantiate(bombObject);
                break;
            case 5:

                item5 = Instantiate(rosegoldlObject);

                break;
            default:
                break;
        }

        switch (cell6) {

            case 1:

                item6 = Instantiate(redObject);
                break;
            case 2:

                item6 = Instantiate(greenObject);
                break;
            case 3:

                item6 = Instantiate(bombObject);
                break;
            default:
                break;
        }



        //cubes
        item.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 4.0f, 0.0f);
        // All nine items share the row's x; their y and z match the lane values that Update moves
        // the sphere between.
        item2.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 0.0f, 0.0f);
        item3.transform.position = new Vector3(rig.transform.position.x - distanceToBall, -4.0f, 0.0f);

        item7.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 4.0f, -4.0f);
        item8.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 0.0f, -4.0f);
        item9.transform.position = new Vector3(rig.transform.position.x - distanceToBall, -4.0f, -4.0f);

        //spheres
        item4.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 4.0f, 4.0f);
        item5.transform.position = new Vector3(rig.transform.position.x - distanceToBall, 0.0f, 4.0f);
        item6.transform.position = new Vector3(rig.transform.position.x - distanceToBall, -4.0f, 4.0f);

        // Parenting comes after positioning. SetParent keeps world positions by default, so the
        // items stay in place and the container only groups them.
        item.transform.SetParent(spawner.transform);
        item2.transform.SetParent(spawner.transform);
        item3.transform.SetParent(spawner.transform);
        item4.transform.SetParent(spawner.transform);
        item5.transform.SetParent(spawner.transform);
        item6.transform.SetParent(spawner.transform);
        item7.transform.SetParent(spawner.transform);
        item8.transform.SetParent(spawner.transform);
        item9.transform.SetParent(spawner.transform);
    }

    /// <summary>
    /// Same grid, column rules and positioning as Spawner, pushed plusDist farther back. It uses
    /// the "2" prefabs for red, green and gold, keeps the shared bomb prefab, and has no rose-gold
    /// band or rule. For example, with the sphere at x = 45, a gap of 30 and plusDist 9, the row
    /// sits at x = 6.
    /// </summary>
    public void Spawner2(float plusDist) {

        GameObject spawner = new GameObject();
        GameObject item = null;
        GameObject item2 = null;
        GameObject item3 = null;
        GameObject item4 = null;
        GameObject item5 = null;
        GameObject item6 = null;
        GameObject item7 = null;
        GameObject item8 = null;
        GameObject item9 = null;


        //cubes

        float rnd1 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd2 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd3 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd4 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd5 = UnityEngine.Random.RandomRange(0.0f, 3.51075f);
        float rnd6 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);

        //spheres

        float rnd7 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd8 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);
        float rnd9 = UnityEngine.Random.RandomRange(0.0f, 3.5075f);

        int red = 1; //sphere or cube
        int green = 2;
        int bomb = 3;
        int gold = 4;

        //cubes
        int cell1 = 0;
        int cell2 = 0;
        int cell3 = 0;
        int cell4 = 0;
        int cell5 = 0;
        int cell6 = 0;
        int cell8 = 0;
        int cell9 = 0;
        int cell7 = 0;


        //spheres

        if (rnd7 <= 1.0f) {

            // This cell7 has no second bomb band, so 2 to 3 gives red: about 57% red, 28.5% green,
            // 14.3% bomb and 0.2% gold.
            cell7 = red;
        }
        else if (rnd7 > 1.0f && rnd7 <= 2.0f) {

            cell7 = green;
        }
        else if (rnd7 > 2.0f && rnd7 <= 3.0f) {

            cell7 = red;
        }
        else if (rnd7 > 3.0f && rnd7 <= 3.5f) {

            cell7 = bomb;
        }
        else {

            cell7 = gold;
        }

        if (rnd8 <= 1.0f) {

            // This cell8 gives green from 2 to 3 and has no rose-gold band: about 28.5% red, 57%
            // green, 14.3% bomb and 0.2% gold.
            cell8 = red;
        }
        else if (rnd8 > 1.0f && rnd8 <= 2.0f) {

            cell8 = green;
        }
        else if (rnd8 > 2.0f && rnd8 <= 3.0f) {

            cell8 = green;
        }
        else if (rnd8 > 3.0f && rnd8 <= 3.5) {

            cell8 = bomb;
        }
        else {

            cell8 = gold;
        }


        if (rnd9 <= 1.0f) {


            cell9 = red;
        }
        else if (rnd9 > 1.0f && rnd9 <= 2.0f) {

            cell9 = red;
        }
        else if (rnd9 > 2.0f && rnd9 <= 3.0f) {

            cell9 = green;
        }
        else if (rnd9 > 3.0f && rnd9 <= 3.5) {

            cell9 = bomb;
        }
        else {

            cell9 = gold;
        }


        if (cell7 == red && cell8 == red && cell9 == red) {

            cell7 = green;
        }

        if (cell7 == bomb || cell8 == bomb || cell9 == bomb) {

            if (cell7 == red || cell8 == red || cell9 == red) {

                cell8 = green;
            }
        }


        switch (cell7) {

            case 1:
                item7 = Instantiate(redObject2);
                break;
            case 2:

                item7 = Instantiate(greenObject2);
                break;
            case 3:

                item7 = Instantiate(bombObject);
                break;
            case 4:

                item7 = Instantiate(goldObject2);
                break;
            default:

                break;
        }


        switch (cell8) {

            case 1:

                item8 = Instantiate(redObject2);
                break;
            case 2:

                item8 = Instantiate(greenObject2);
                break;
            case 3:

                item8 = Instantiate(bombObject);
                break;
            case 4:

                item8 = Instantiate(goldObject2);
                break;
            default:

                break;
        }


        switch (cell9) {
            case 1:

                item9 = Instantiate(redObject2);
                break;
            case 2:

                item9 = Instantiate(greenObject2);
                break;
            case 3:

                item9 = Instantiate(bombObject);
                break;
            case 4:

                item9 = Instantiate(goldObject2);
                break;
            default:

                break;
        }


        //cubes
        if (rnd1 <= 1.0f) {

            cell1 = red;
        }
        else if (rnd1 > 1.0f && rnd1 <= 2.0f) {

            cell1 = green;
        }
        else if (rnd1 > 2.0f && rnd1 <= 3.0f) {
            cell1 = red;
        }
        else {

            cell1 = bomb;
        }

        if (rnd2 <= 1.0f) {

            cell2 = red;
        }
        else if (rnd2 > 1.0f && rnd2 <= 2.0f) {

            cell2 = green;
        }
        else if (rnd2 > 2.0f && rnd2 <= 3.0f) {
            cell2 = green;
        }
        else {

            cell2 = bomb;
        }

        if (rnd3 <= 1.0f) {

            cell3 = red;
        }
        else if (rnd3 > 1.0f && rnd3 <= 2.0f) {

            cell3 = red;
        }
        else if (rnd3 > 2.0f && rnd3 <= 3.0f) {

            cell3 = green;
        }
        else {

            cell3 = bomb;
        }

        if (cell1 == red && cell2 == red && cell3 == red) {

            cell1 = green;
        }

        if (cell1 == bomb || cell2 == bomb || cell3 == bomb) {

            if (cell1 == red || cell2 == red || cell3 == red) {

                cell2 = green;
            }
        }

        switch (cell1) {

            case 1:

                item = Instantiate(redObject2);
                break;
            case 2:

                item = Instantiate(greenObject2);
                break;
            case 3:

                item = Instantiate(bombObject);
                break;
            default:
                break;
        }


        switch (cell2) {

            case 1:

                item2 = Instantiate(redObject2);
                break;
            case 2:

                item2 = Instantiate(greenObject2);
                break;
            case 3:

                item2 = Instantiate(bombObject);
                break;
            default:
                break;
        }

        switch (cell3) {
            case 1:

                item3 = Instantiate(redObject2);
                break;
            case 2:

                item3 = Instantiate(greenObject2);
                break;
            case 3:

                item3 = Instantiate(bombObject);
                break;
            default:
                break;
        }


        if (rnd4 <= 1.0f) {

            cell4 = red;
        }
        else if (rnd4 > 1.0f && rnd4 <= 2.0f) {

            cell4 = green;
        }
        else if (rnd4 > 2.0f && rnd4 <= 3.0f) {

            cell4 = red;
        }
        else {

            cell4 = bomb;
        }

        if (rnd5 <= 1.0f) {

            cell5 = red;
        }
        else if (rnd5 > 1.0f && rnd5 <= 2.0f) {

            cell5 = green;
        }
        else if (rnd5 > 2.0f && rnd5 <= 3.0f) {
            cell5 = green;
        }
        else {

            cell5 = bomb;
        }

        if (rnd6 <= 1.0f) {

            cell6 = red;
        }
        else if (rnd6 > 1.0f && rnd6 <= 2.0f) {

            cell6 = red;
        }
        else if (rnd6 > 2.0f && rnd6 <= 3.0f) {

            cell6 = green;
        }
        else {

            cell6 = bomb;
        }

        if (cell4 == red && cell5 == red && cell6 == red) {

            cell4 = green;
        }

        if (cell4 == bomb || cell5 == bomb || cell6 == bomb) {

            if (cell4 == red || cell5 == red || cell6 == red) {

                // Here the z = 4 repair uses green, where Spawner uses rose gold, so this method
                // never builds rose gold.
                cell5 = green;
            }
        }


        switch (cell4) {

            case 1:

                item4 = Instantiate(redObject2);
                break;
            case 2:

                item4 = Instantiate(greenObject2);
                break;
            case 3:

                item4 = Instantiate(bombObject);
                break;
            default:
                break;
        }


        switch (cell5) {
            case 1:

                item5 = Instantiate(redObject2);
                break;
            case 2:

                item5 = Instantiate(greenObject2);
                break;
            case 3:

                item5 = Instantiate(bombObject);
                break;
            default:
                break;
        }

        switch (cell6) {

            case 1:

                item6 = Instantiate(redObject2);
                break;
            case 2:

                item6 = Instantiate(greenObject2);
                break;
            case 3:

                item6 = Instantiate(bombObject);
                break;
            default:
                break;
        }



        //cubes
        item.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4.0f, 0.0f);
        item2.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0.0f, 0.0f);
        item3.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4.0f, 0.0f);

        item7.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4.0f, -4.0f);
        item8.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0.0f, -4.0f);
        item9.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4.0f, -4.0f);

        //spheres
        item4.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4.0f, 4.0f);
        item5.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0.0f, 4.0f);
        item6.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4.0f, 4.0f);

        item.transform.SetParent(spawner.transform);
        item2.transform.SetParent(spawner.transform);
        item3.transform.SetParent(spawner.transform);
        item4.transform.SetParent(spawner.transform);
        item5.transform.SetParent(spawner.transform);
        item6.transform.SetParent(spawner.transform);
        item7.transform.SetParent(spawner.transform);
        item8.transform.SetParent(spawner.transform);
        item9.transform.SetParent(spawner.transform);

    }

    /// <summary>
    /// Fills all nine grid cells with goldObject2 at x = sphere x - distanceToBall - plusDist, with
    /// no randomness. The item variables are assigned to the cells in a different order from the
    /// other spawners, but the nine positions still cover every y and z pair exactly once.
    /// </summary>
    public void RoseGoldSpawner(float plusDist) {


        GameObject spawner = new GameObject();
        GameObject item = Instantiate(goldObject2);
        GameObject item2 = Instantiate(goldObject2);
        GameObject item3 = Instantiate(goldObject2);
        GameObject item4 =Instantiate(goldObject2);
        GameObject item5 =Instantiate(goldObject2);
        GameObject item6 =Instantiate(goldObject2);
        GameObject item7 = Instantiate(goldObject2);
        GameObject item8 = Instantiate(goldObject2);
        GameObject item9 = Instantiate(goldObject2);


        //cubes
        item.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4.0f, 0.0f);
        item2.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0.0f, 0.0f);
        item3.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4.0f, 0.0f);

        item8.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4.0f, -4.0f);
        item9.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0.0f, -4.0f);
        item4.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4.0f, -4.0f);

        //spheres
        item5.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4.0f, 4.0f);
        item6.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0.0f, 4.0f);
        item7.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4.0f, 4.0f);

        // Grouped under one container, like the other spawned rows.
        item.transform.SetParent(spawner.transform);
        item2.transform.SetParent(spawner.transform);
        item3.transform.SetParent(spawner.transform);
        item4.transform.SetParent(spawner.transform);
        item5.transform.SetParent(spawner.transform);
        item6.transform.SetParent(spawner.transform);
        item7.transform.SetParent(spawner.transform);
        item8.transform.SetParent(spawner.transform);
        item9.transform.SetParent(spawner.transform);

    }
}
