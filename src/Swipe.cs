using UnityEngine;

/// <summary>
/// Reads swipes of mouse button 0; a touch reads as the mouse. Each flag is true only in the frame
/// after the press is released, and only when the drag is longer than the dead zone. The longer
/// axis picks the direction, and screen up is up.
/// </summary>
public class Swipe : MonoBehaviour
{
    public float deadZone = 50f;
    Vector2 startTouch;
    bool swipeUp, swipeDown, swipeLeft, swipeRight;

    public bool SwipeUp { get { return swipeUp; } }
    public bool SwipeDown { get { return swipeDown; } }
    public bool SwipeLeft { get { return swipeLeft; } }
    public bool SwipeRight { get { return swipeRight; } }

    // Update is called once per frame
    void Update()
    {
        swipeUp = swipeDown = swipeLeft = swipeRight = false;

        if (Input.GetMouseButtonDown(0))
        {
            startTouch = Input.mousePosition;
        }

        if (Input.GetMouseButtonUp(0))
        {
            Vector2 delta = (Vector2)Input.mousePosition - startTouch;
            if (delta.magnitude > deadZone)
            {
                if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y))
                {
                    swipeRight = delta.x > 0;
                    swipeLeft = delta.x < 0;
                }
                else
                {
                    swipeUp = delta.y > 0;
                    swipeDown = delta.y < 0;
                }
            }
        }
    }
}
