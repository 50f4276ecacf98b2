using UnityEngine;

/// <summary>
/// Spins the object 3 degrees per frame about Y, so speed depends on frame rate.
/// </summary>
public class SelfRotate : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				transform.Rotate (0,-3, 0);
		}
}
