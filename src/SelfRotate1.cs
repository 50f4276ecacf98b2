using UnityEngine;

/// <summary>
/// Mirror of SelfRotate: 3 degrees per frame about Y in the opposite direction.
/// </summary>
public class SelfRotate1 : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				transform.Rotate (0, 3, 0);
		}
}
