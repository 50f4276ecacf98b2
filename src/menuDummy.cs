/*
 * Handles main menu navigation. Play swaps the main menu for mode selection, each level method
 * loads a fixed scene index from 1 through 8, and backBtn steps back one panel.
 */
using UnityEngine;

public class menuDummy : MonoBehaviour {

	public GameObject arcadeLevels;
	public GameObject modeSelection;
	public GameObject mainMenu;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void play()
	{
		mainMenu.SetActive(false);
		modeSelection.SetActive(true);
	}
	public void PracticeLEVEL()
	{
		Application.LoadLevel (1);
	}
	
	
	//************Arcade Level********************
	
	public void ArcadeLEVEL1()
	{
		
		Application.LoadLevel (2);
	}
	public void ArcadeLEVEL2()
	{
		
		Application.LoadLevel (3);
	}
	public void ArcadeLEVEL3()
	{
		
		Application.LoadLevel (4);
	}
	public void ArcadeLEVEL4()
	{
		
		Application.LoadLevel (5);
	}
	public void ArcadeLEVEL5()
	{
		
		Application.LoadLevel (6);
	}
	public void HuntingLEVEL()
	{
		
		Application.LoadLevel (7);
	}
	public void ActionLEVEL()
	{
		
		Application.LoadLevel (8);
	}
	public void backBtn()
	{
		// Mode selection is checked first, so if both panels were active only it would close. If
		// neither panel is active, nothing happens.
		if(modeSelection.activeSelf)
		{
			modeSelection.SetActive(false);
			mainMenu.SetActive(true);
		}
		else if(arcadeLevels.activeSelf)
		{
			arcadeLevels.SetActive(false);
			modeSelection.SetActive(true);
		}
	}
}
