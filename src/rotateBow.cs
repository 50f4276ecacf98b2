using UnityEngine;

/// <summary>
/// Turntable spin of 1 degree per frame about Y.
/// </summary>
public class rotateBow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0,1,0);
	}
}
