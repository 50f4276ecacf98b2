using UnityEngine;

/// <summary>
/// Activates the assigned enemy once this object's ARCH_Dying animation is playing; it is re-set
/// every frame while it plays.
/// </summary>
public class SendEnemy8 : MonoBehaviour
{
		public GameObject enemy;

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (gameObject.animation.IsPlaying ("ARCH_Dying")) {
						enemy.SetActive (true);
				}
		}
}
