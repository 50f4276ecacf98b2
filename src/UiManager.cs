/*
 * Drives a bow and arrow selection screen with two windows, each holding a carousel of GameObjects
 * where only the entry at the current index is shown. The indices are static, so they outlive
 * scene loads and are shared by every instance. The forward and backward methods wrap around at
 * either end. The select methods save the chosen index to PlayerPrefs before loading scene 3.
 */
using UnityEngine;

public class UiManager : MonoBehaviour {

		public GameObject[] BowNo;
		public GameObject[] ArrowNo;
	/// <summary>
	/// These are the current carousel indices. With four entries, forward from 3 goes to 0 and
	/// backward from 0 goes to 3.
	/// </summary>
	public static int arrow=0;
	public static int bow=0;
	
	public GameObject BowWindow;
	public GameObject ArrowWindow;
	public GameObject bows;
	public GameObject arrows;

		public void ArrowButton()
		{
				
				BowWindow.SetActive (false);
				ArrowWindow.SetActive (true);
				bows.SetActive (false);
				arrows.SetActive (true);
				// Shows the arrow entry at the saved index when the arrow window opens.
				for (int i = 0; i < ArrowNo.Length; i++)
				{
						ArrowNo [i].SetActive (i == arrow);
				}

		}

		public void BowButton()
		{

				ArrowWindow.SetActive (false);
				BowWindow.SetActive (true);
				bows.SetActive (true);
				arrows.SetActive (false);
				ArrowNo [0].SetActive (false);
		}

		public void forwardbow()
		{
		if (bow < BowNo.Length-1)
		{
		bow ++;
		}
		else
		{
		bow = 0;
		}
		for (int i = 0; i < BowNo.Length; i++)
		{
		if (i==bow)
		{
		BowNo[i].SetActive(true);
		}
		else
		{
		BowNo[i].SetActive(false);
		}
		}
		
		}
		public void forwardarrow()
		{
		if (arrow < ArrowNo.Length-1)
		{
		arrow ++;
		}
		else
		{
		arrow = 0;
		}
		for (int i = 0; i < ArrowNo.Length; i++)
		{
		if (i==arrow)
		{
		ArrowNo[i].SetActive(true);
		}
		else
		{
		ArrowNo[i].SetActive(false);
		}
		}
		
		}
		public void backwardbow()
		{
		if (bow > 0)
		{
		bow --;
		}
		else
		{
		bow = BowNo.Length-1;
		}
		for (int i = 0; i < BowNo.Length; i++)
		{
		if (i==bow)
		{
		BowNo[i].SetActive(true);
		}
		else
		{
		BowNo[i].SetActive(false);
		}
		}
		}
		public void backwardarrow()
		{
		if (arrow > 0)
		{
		arrow --;
		}
		else
		{
		arrow = ArrowNo.Length-1;
		}
		for (int i = 0; i < ArrowNo.Length; i++)
		{
		if (i==arrow)
		{
		ArrowNo[i].SetActive(true);
		}
		else
		{
		ArrowNo[i].SetActive(false);
		}
		}
		
		}
	public void selectBow()
	{
	PlayerPrefs.SetInt ("selectedbow",bow);
		Application.LoadLevel (3);
	}
	public void selectArrow()
	{
		PlayerPrefs.SetInt ("selectedarrow", arrow);
		Application.LoadLevel (3);
		
	}

		public void back()
		{

		Application.LoadLevel (0);
		}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
