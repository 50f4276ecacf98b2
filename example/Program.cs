/*
 * Plays one session of the game through the stub engine and prints what each step changes. The
 * session covers the main menu and its buttons, the bow and arrow picker, a hunting level, and the
 * screen after a level. Objects come from Scenes, and time passes only through Run. Buttons are
 * pressed by calling their handlers or through Host.Click. All parts share the stub's static
 * scene, timers, PlayerPrefs and Time.time, so order matters: each level load, whether called here
 * or by a handler, empties the scene and drops pending timers.
 */
using System.Linq;
using UnityEngine;
using static Scenes;
using static System.Console;
using Object = UnityEngine.Object;

/// <summary>
/// Does Unity's part: builds the scenes' objects from the game's scripts, runs frames of 0.1 s and
/// presses buttons.
/// </summary>
static class Program
{
	static void Main ()
	{
		WriteLine ("== main menu");
		var menu = Menu ();
		var buttons = Ads ();
		buttons.gameObject.AddComponent<NewBehaviourScript> ();
		// Three frames run Start on both scripts of the Ads object; the ads test expects the
		// banner and interstitial only after more than one frame.
		Run (3);
		menu.play ();
		Write ("play: mode selection " + menu.modeSelection.activeSelf);
		menu.backBtn ();
		WriteLine (", back: main menu " + menu.mainMenu.activeSelf + ", mode selection " + menu.modeSelection.activeSelf);
		// The click lasts until the end of the next frame, where OnGUI sees it through GUI.Button,
		// so Run(1) spends it.
		Host.Click (50, 150);
		Run (1);
		PlayerPrefs.SetString ("MusicOn", "True");
		buttons.share ();
		// This handler and store below load levels and empty the scene, so menu scripts held in
		// variables can still be called but get no more frames.
		menu.HuntingLEVEL ();
		new GameObject ("Store").AddComponent<selectionStore> ().store ();

		WriteLine ("== bow and arrow picker");
		var ui = Picker ();
		ui.ArrowButton ();
		ui.backwardarrow ();
		Write ("arrow window " + ui.ArrowWindow.activeSelf + ", back " + Shown (ui.ArrowNo));
		ui.forwardarrow ();
		WriteLine (", forward " + Shown (ui.ArrowNo));
		ui.BowButton ();
		ui.backwardbow ();
		ui.forwardbow ();
		ui.forwardbow ();
		WriteLine ("bow window " + ui.BowWindow.activeSelf + ", back, forward twice " + Shown (ui.BowNo));
		// selectBow loads a level as well; selectArrow is still called on the script held in ui.
		ui.selectBow ();
		ui.selectArrow ();
		WriteLine ("saved selectedbow " + PlayerPrefs.GetInt ("selectedbow") + ", selectedarrow " + PlayerPrefs.GetInt ("selectedarrow"));

		WriteLine ("== hunting level");
		Stags ();
		var trigger = Archer ();
		var camera = new GameObject ("Camera").AddComponent<shakerCS> ();
		new GameObject ("Tilt").AddComponent<AccelerometerCalibrator> ();
		Input.acceleration = new Vector3 (0.2f, -0.9f, 0.1f);
		var props = new[] { new GameObject ("SelfRotate"), new GameObject ("SelfRotate1"), new GameObject ("rotateBow") };
		props [0].AddComponent<SelfRotate> ();
		props [1].AddComponent<SelfRotate1> ();
		props [2].AddComponent<rotateBow> ();
		var fireArrow = FireArrow ();
		var fired = (GameObject)Object.Instantiate (fireArrow, Vector3.zero, new Quaternion ());
		Run (1);
		WriteLine ("turned in one frame: " + string.Join (", ", props.Select (p => p.name + " " + p.transform.rotation.eulerAngles.y))
			+ ", justRotate " + fireArrow.transform.GetChild (0).rotation.eulerAngles.y + " under FireArrow 1 and "
			+ fired.transform.GetChild (0).rotation.eulerAngles.y + " under its clone");
		WriteLine ("clones of STAG1 to STAG5: " + StagClones () + "; tilt " + AccelerometerCalibrator.CalliberatedInput);
		// Calliberate takes the reading set earlier; the next reading differs from it only in x.
		AccelerometerCalibrator.Calliberate ();
		Input.acceleration = new Vector3 (0.5f, -0.9f, 0.1f);
		// The clone exists only after the first frame; the stub's death animation never ends, so
		// it stays playing for the rest of the level.
		GameObject.Find ("STAG1(Clone)").animation.Play ("death");
		Run (10);
		WriteLine ("1 s after STAG1's death: " + StagClones () + "; tilt after Calliberate " + AccelerometerCalibrator.CalliberatedInput);
		WriteLine ("camera " + camera.transform.localPosition + ", enemy active " + trigger.enemy.activeSelf);
		Run (50);
		WriteLine ("6 s after, death still playing: " + StagClones ());
		trigger.animation.Play ("ARCH_Dying");
		Run (1);
		WriteLine ("ARCH_Dying played: enemy active " + trigger.enemy.activeSelf);
		// Clears the hunting level and its timers, so only AdShower runs in the last part.
		Application.LoadLevel (0);

		WriteLine ("== after a level");
		new GameObject ("AdShower").AddComponent<adShower> ();
		Run (12);
	}

	/// <summary>
	/// Names of the active models in array order, joined by spaces; empty if none is active.
	/// </summary>
	static string Shown (GameObject[] models)
	{
		return string.Join (" ", models.Where (m => m.activeSelf).Select (m => m.name));
	}

	/// <summary>
	/// Clone counts of STAG1 to STAG5 in order, such as "1 1 1 1 1" once each stag has spawned one.
	/// </summary>
	static string StagClones ()
	{
		return string.Join (" ", Enumerable.Range (1, 5).Select (i => Clones (i).Length));
	}
}
