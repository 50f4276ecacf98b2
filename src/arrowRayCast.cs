using UnityEngine;

/// <summary>
/// Holds a ray and hit result for other scripts to read or fill.
/// </summary>
public class arrowRayCast : MonoBehaviour {
	public RaycastHit hit;
	
	public Ray ray;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
