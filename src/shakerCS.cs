using UnityEngine;
using System;

/// <summary>
/// Shakes the camera for about one second, then pins it to a fixed local position.
/// </summary>
public class shakerCS : MonoBehaviour {
	float shake=1,shakeAmount=.7f,decreaseFactor=1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (shake > 0) {
			print(UnityEngine.Random.insideUnitSphere);
			transform.localPosition = UnityEngine.Random.insideUnitSphere * shakeAmount;		
			// With shake 1 and decreaseFactor 1 the shake lasts 1 second; it never restarts since
			// nothing resets shake.
			shake -= Time.deltaTime * decreaseFactor;
		} else {
			shake = 0f;
			transform.localPosition = new Vector3(7.089314f,1.06163f,-30.49245f);
		}
	}
}
