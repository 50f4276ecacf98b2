using UnityEngine;

public class justRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins only when the root is the instantiated FireArrow 1 prefab, matched by its clone
		// name.
		if(gameObject.transform.root.name=="FireArrow 1(Clone)")
		{
			gameObject.transform.Rotate(0, 6, 0);
		}
		
		
	}
}
