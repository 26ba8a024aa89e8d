using System.Collections;
using UnityEngine;

/// <summary>
/// The countdown at the start of a level. Rows and tutorial messages wait for countdownFinished.
/// </summary>
public class Tminus : MonoBehaviour
{
    public static bool countdownFinished;

    // Start is called before the first frame update
    void Start()
    {
        countdownFinished = false;
        StartCoroutine(Countdown());
    }

    IEnumerator Countdown()
    {
        yield return new WaitForSeconds(3f);
        countdownFinished = true;
    }
}
