/*
 * Builds, in the stub's shared scene, the objects each part of the game needs, and fills the
 * fields its scripts read as the editor would; Program and the tests use the same builders.
 * AddComponent runs a script's Awake at once, before the fields below are set. Start waits for the
 * first Run, so Start sees them.
 */
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>The scenes' objects, built as the editor would set them up; the tests build theirs here too.</summary>
public static class Scenes
{
	/// <summary>
	/// Each frame adds 0.1 s to Time.time, so Run(10) is one second and fires every timer due by
	/// then.
	/// </summary>
	public static void Run (int frames)
	{
		for (int i = 0; i < frames; i++)
			Host.Frame (0.1f);
	}

	public static menuDummy Menu ()
	{
		var menu = new GameObject ("Menu").AddComponent<menuDummy> ();
		menu.mainMenu = new GameObject ("MainMenu");
		menu.modeSelection = new GameObject ("ModeSelection");
		menu.arcadeLevels = new GameObject ("ArcadeLevels");
		// Only MainMenu starts active, as the menu test expects before play is pressed.
		menu.modeSelection.SetActive (false);
		menu.arcadeLevels.SetActive (false);
		return menu;
	}

	public static adsInitialize Ads ()
	{
		var ads = new GameObject ("Ads");
		ads.AddComponent<AudioSource> ();
		var buttons = ads.AddComponent<adsInitialize> ();
		// The stub's PlayOneShot prints this name, and the share test matches it.
		buttons.buttonClick = new AudioClip { name = "buttonClick" };
		return buttons;
	}

	public static UiManager Picker ()
	{
		var ui = new GameObject ("Picker").AddComponent<UiManager> ();
		ui.BowNo = Models ("Bow");
		ui.ArrowNo = Models ("Arrow");
		ui.BowWindow = new GameObject ("BowWindow");
		ui.ArrowWindow = new GameObject ("ArrowWindow");
		ui.bows = new GameObject ("Bows");
		ui.arrows = new GameObject ("Arrows");
		return ui;
	}

	static GameObject[] Models (string name)
	{
		// Four active models, name0 to name3, so the picker's indices run 0 to 3.
		return Enumerable.Range (0, 4).Select (i => new GameObject (name + i)).ToArray ();
	}

	public static StagsHandler Stags ()
	{
		var stags = new GameObject ("Stags").AddComponent<StagsHandler> ();
		stags.stag1 = Stag (1);
		stags.stag2 = Stag (2);
		stags.stag3 = Stag (3);
		stags.stag4 = Stag (4);
		stags.stag5 = Stag (5);
		stags.onePoint = Point (1);
		stags.twoPoint = Point (2);
		stags.threePoint = Point (3);
		stags.fourPoint = Point (4);
		stags.fivePoint = Point (5);
		return stags;
	}

	static GameObject Stag (int number)
	{
		var stag = new GameObject ("STAG" + number);
		// Without an Animation, GameObject.animation is null, and playing death on a clone would
		// throw.
		stag.AddComponent<Animation> ();
		return stag;
	}

	/// <summary>Spawn point n stands at (10 n, 0, 0).</summary>
	static Transform Point (int number)
	{
		var point = new GameObject ("Point" + number).transform;
		// Point(3), for example, stands at (30, 0, 0); the stag test expects clone n there.
		point.position = new Vector3 (number * 10, 0, 0);
		return point;
	}

	public static GameObject[] Clones (int stag)
	{
		// The exact name counts only this stag's clones, and FindObjectsOfType skips objects that
		// are inactive or were cleared by LoadLevel.
		return Object.FindObjectsOfType<GameObject> ().Where (g => g.name == "STAG" + stag + "(Clone)").ToArray ();
	}

	public static SendEnemy8 Archer ()
	{
		var archer = new GameObject ("Archer");
		archer.AddComponent<Animation> ();
		var trigger = archer.AddComponent<SendEnemy8> ();
		trigger.enemy = new GameObject ("Enemy8");
		// Hidden until the archer plays ARCH_Dying.
		trigger.enemy.SetActive (false);
		return trigger;
	}

	public static GameObject FireArrow ()
	{
		var fireArrow = new GameObject ("FireArrow 1");
		new GameObject ("Flame").transform.parent = fireArrow.transform;
		// The script sits on the child, so readers of its turn look at GetChild(0), not the root.
		fireArrow.transform.GetChild (0).gameObject.AddComponent<justRotate> ();
		return fireArrow;
	}
}
