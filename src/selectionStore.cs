/*
 * Loads scene index 2 whenever store is called.
 */
using UnityEngine;

public class selectionStore : MonoBehaviour {

	public void store()
	{
		Application.LoadLevel(2);
	}
}
