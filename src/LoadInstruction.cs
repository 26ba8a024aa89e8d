using UnityEngine;

/// <summary>
/// Has no behaviour; scene loading for instructions is in MainMenu.LoadInstruction.
/// </summary>
public class LoadInstruction : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
