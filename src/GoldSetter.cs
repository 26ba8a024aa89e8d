using UnityEngine;

/// <summary>
/// Overwrites the saved gold with the inspector value whenever this object starts.
/// </summary>
public class GoldSetter : MonoBehaviour {

	public int money;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("Gold", money);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
