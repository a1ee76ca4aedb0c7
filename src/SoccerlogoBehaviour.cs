using UnityEngine;

/// <summary>
/// Has no behaviour; Update is empty.
/// </summary>
public class soccerlogoBehaviour : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	}
}
