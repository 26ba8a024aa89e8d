using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SnapScroll : MonoBehaviour {
    //How many panels will we have?
    [Range(1, 50)]
    public int panCount;
    //How much panels offset from center?
    [Range(1, 500)]
    public int panOffset = 0;
    //How much time does it take for panel snapping?
    [Range(0f, 20f)]
    public float moveTime;
    //How much panels will scale off?
    [Range(0, 5f)]
    public float scaleOffset;
    //Array of panels
    GameObject[] panArray = null;
    //Make a buffer for panel position
    Vector2[] panPos = null;
    Vector2[] pansScale = null;
    //Where will panels be stored?
    RectTransform contentRect = null;
    //Selected panel
    public int selectedPanId;
    //Is it scrolling?
    public bool isScrolling;
    //A vector that will be used for panel snapping
    Vector2 contentVector;
    //Assign panels from prefab
    public GameObject pan0;
    public GameObject pan1;
    public GameObject pan2;
    public GameObject pan3;
    public GameObject pan4;
    public GameObject pan5;
	//icons for selecting
	GameObject[] icons;

    //Use for initialization
    private void Start() {
        // Expects to sit on the scroll content, whose anchored position is moved to snap.
        contentRect = transform.GetComponent<RectTransform>();

        //Set Buffers
        panArray = new GameObject[panCount];
        panPos = new Vector2[panCount];
        pansScale = new Vector2[panCount];

        //Assign and Instantiate panels
        panArray[0] = Instantiate(pan0, transform, false);
        panArray[1] = Instantiate(pan1, transform, false);
        panArray[2] = Instantiate(pan2, transform, false);
        panArray[3] = Instantiate(pan3, transform, false);
        panArray[4] = Instantiate(pan4, transform, false);
        panArray[5] = Instantiate(pan5, transform, false);

        //Assign panel position and panel snap position
        for (int i = 0; i < panCount; i++) {
            if (i == 0)
                continue;
            // Each panel sits one panel width plus one screen width right of the previous one,
            // measured by the first panel's width.
            panArray[i].GetComponent<RectTransform>().localPosition = new Vector2(panArray[i - 1].GetComponent<RectTransform>().localPosition.x + panArray[0].GetComponent<RectTransform>().sizeDelta.x + Screen.width, 0);
            // The snap target is the negated position of this panel; panPos[0] stays at zero.
            panPos[i] = -panArray[i].GetComponent<RectTransform>().localPosition;
        }
    }



    //Use for performance over frames
    private void FixedUpdate() {
        //Set minimum and change it for each panel
        float nearestPos = float.MaxValue;
        for (int i = 0; i < panCount; i++) {
            //Get distance of panel positions
            float distance = Mathf.Abs(contentRect.anchoredPosition.x - panPos[i].x);
            // Strict less-than keeps the lowest index when two panels are equally near.
            if (distance < nearestPos) {
                //Set where we're going to snap
                nearestPos = distance;
                //Set selected panel
                selectedPanId = i;
            }

            //Handle panel scale
            float scale = Mathf.Clamp(1 / (distance / panOffset) * scaleOffset, 0.5f, 1f);

            // The computed scale is applied to the panel.
            pansScale[i].x = Mathf.SmoothStep(panArray[i].transform.localScale.x, scale, 6 * Time.fixedDeltaTime);
            pansScale[i].y = Mathf.SmoothStep(panArray[i].transform.localScale.y, scale, 6 * Time.fixedDeltaTime);
            panArray[i].transform.localScale = pansScale[i];
      
        }

        //Prevent panel from moving when scroll is active (user is scrolled by hand)
        if (isScrolling)
            return;

        //Fix X position
        contentVector.x = Mathf.SmoothStep(contentRect.anchoredPosition.x, panPos[selectedPanId].x, moveTime * Time.fixedDeltaTime);
        //Apply to Content
        contentRect.anchoredPosition = contentVector;
    }
    //Function will be called from panel
    public void Scrolling(bool scroll) {
        isScrolling = scroll;
    }
	
	public void LoadMainMenu(){
		SceneManager.LoadScene(0);
	}
}
