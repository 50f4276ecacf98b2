using UnityEngine;

/// <summary>
/// Public hooks for UI buttons; they currently do nothing.
/// </summary>
public class adsShow : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void callUnityAds()
	{
	}
	public void AdmobInterstital()
	{
	}
}
