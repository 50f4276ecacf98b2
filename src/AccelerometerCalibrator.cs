using UnityEngine;

/// <summary>
/// Reports tilt relative to the reading captured by Calliberate, so the held pose reads as zero.
/// </summary>
public class AccelerometerCalibrator : MonoBehaviour
{
		static Vector3 FirstInput;
		public static Vector3 CalliberatedInput;

		// Use this for initialization
		void Start ()
		{
				// Until Calliberate is called, the output is the raw accelerometer value.
				FirstInput = Vector3.zero;
		}
	
		// Update is called once per frame
		void Update ()
		{
				CalliberatedInput = Input.acceleration - FirstInput;
		}

		public static void Calliberate ()
		{
				FirstInput = Input.acceleration;
		}
}
