/*
 * Checks the game's scripts against the stub engine, with one scene per test built by Scenes and
 * driven by Run, Host.Click and direct handler calls. The constructor resets shared static state
 * before each test: the scene and pending timers are emptied, PlayerPrefs is wiped, and Console
 * output goes to log so printed ad, share and sound lines can be asserted. Time.time and the
 * scripts' own statics, such as UiManager.bow and arrow, carry over, so tests set what they read.
 * xUnit runs one class's tests one after another, which this shared state needs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;
using Object = UnityEngine.Object;

public class GameTests
{
	StringWriter log = new StringWriter ();

	public GameTests ()
	{
		Application.LoadLevel (0);
		PlayerPrefs.DeleteAll ();
		// Every Console write from the stubs and scripts now lands in log.
		Console.SetOut (log);
	}

	string[] AdLines ()
	{
		// Keeps only ad lines, dropping the 12-character prefix: "AdsManager: banner hidden" gives
		// "banner hidden".
		return log.ToString ().Split ('\n').Where (l => l.StartsWith ("AdsManager: ")).Select (l => l.Substring (12).Trim ()).ToArray ();
	}

	static int Shown (GameObject[] models)
	{
		// Assert.Single fails unless exactly one model is active, and the index of that one is
		// returned.
		return Array.IndexOf (models, Assert.Single (models, m => m.activeSelf));
	}

	[Fact]
	public void MenuPlayAndBack ()
	{
		var menu = Menu ();
		menu.play ();
		Assert.True (menu.modeSelection.activeSelf);
		Assert.False (menu.mainMenu.activeSelf);
		menu.backBtn ();
		Assert.True (menu.mainMenu.activeSelf);
		Assert.False (menu.modeSelection.activeSelf);
		// With the arcade levels open, back returns to mode selection instead of the main menu.
		menu.arcadeLevels.SetActive (true);
		menu.backBtn ();
		Assert.True (menu.modeSelection.activeSelf);
		Assert.False (menu.arcadeLevels.activeSelf);
	}

	[Fact]
	public void ButtonsLoadTheirLevels ()
	{
		var menu = Menu ();
		var buttons = new (Action press, int level)[] {
			(menu.PracticeLEVEL, 1), (menu.ArcadeLEVEL1, 2), (menu.ArcadeLEVEL2, 3), (menu.ArcadeLEVEL3, 4),
			(menu.ArcadeLEVEL4, 5), (menu.ArcadeLEVEL5, 6), (menu.HuntingLEVEL, 7), (menu.ActionLEVEL, 8),
			(new GameObject ("Store").AddComponent<selectionStore> ().store, 2), (Picker ().back, 0)
		};
		foreach (var button in buttons) {
			// A level of -1 first makes a handler that loads nothing fail, instead of passing on
			// the previous button's level.
			Application.LoadLevel (-1);
			button.press ();
			Assert.Equal (button.level, Application.loadedLevel);
		}
	}

	[Fact]
	public void PickerStepsWrapWithOneModelShown ()
	{
		var ui = Picker ();
		// Both are static and may carry over from other tests; backward from 0 wraps to 3.
		UiManager.bow = UiManager.arrow = 0;
		ui.backwardbow ();
		Assert.Equal (3, Shown (ui.BowNo));
		ui.forwardbow ();
		Assert.Equal (0, Shown (ui.BowNo));
		ui.forwardbow ();
		Assert.Equal (1, Shown (ui.BowNo));
		// From 0, two steps back give 2; two steps forward then pass 3 and wrap to 0.
		ui.backwardarrow ();
		ui.backwardarrow ();
		Assert.Equal (2, Shown (ui.ArrowNo));
		ui.forwardarrow ();
		ui.forwardarrow ();
		Assert.Equal (0, Shown (ui.ArrowNo));
	}

	[Fact]
	public void PickerWindowsShowTheStoredArrowAndSelectionsAreSaved ()
	{
		var ui = Picker ();
		UiManager.arrow = 2;
		ui.ArrowButton ();
		Assert.Equal (2, Shown (ui.ArrowNo));
		Assert.True (ui.ArrowWindow.activeSelf && ui.arrows.activeSelf);
		Assert.False (ui.BowWindow.activeSelf || ui.bows.activeSelf);
		ui.BowButton ();
		Assert.True (ui.BowWindow.activeSelf && ui.bows.activeSelf);
		Assert.False (ui.ArrowWindow.activeSelf || ui.arrows.activeSelf);
		UiManager.bow = 1;
		ui.selectBow ();
		Assert.Equal (1, PlayerPrefs.GetInt ("selectedbow"));
		Assert.Equal (3, Application.loadedLevel);
		// Resetting the level shows that selectArrow, too, loads level 3.
		Application.LoadLevel (0);
		ui.selectArrow ();
		Assert.Equal (2, PlayerPrefs.GetInt ("selectedarrow"));
		Assert.Equal (3, Application.loadedLevel);
	}

	/// <summary>The only test that lets adCall run, since its once flag holds for the whole run.</summary>
	[Fact]
	public void MenuAdsBannerEachStartInterstitialOnceUnlessBlocked ()
	{
		// With "yes", three frames print no ad at all.
		PlayerPrefs.SetString ("adsBlock", "yes");
		Ads ();
		Run (3);
		Assert.Empty (AdLines ());
		PlayerPrefs.SetString ("adsBlock", "no");
		// The level load removes the blocked Ads object and its timers before a fresh one is
		// built.
		Application.LoadLevel (0);
		Ads ();
		// After 0.1 s nothing is shown; by 0.3 s the banner and interstitial are.
		Run (1);
		Assert.Empty (AdLines ());
		Run (2);
		Assert.Equal (new[] { "banner", "AdMob interstitial" }, AdLines ());
		Application.LoadLevel (0);
		Ads ();
		Run (3);
		Assert.Equal (new[] { "banner", "AdMob interstitial", "banner" }, AdLines ());
	}

	[Fact]
	public void ShareClicksOnlyWithMusicOn ()
	{
		var buttons = Ads ();
		buttons.share ();
		Assert.DoesNotContain ("PlayOneShot", log.ToString ());
		// Without the multiline option, ^ and $ anchor the whole log, so the share line must be
		// the only output, with a non-empty title and an https link.
		Assert.Matches ("^SocialNetworks: share \".+\" https://\\S+\\s*$", log.ToString ());
		PlayerPrefs.SetString ("MusicOn", "True");
		buttons.share ();
		Assert.Contains ("PlayOneShot buttonClick at volume 0.1", log.ToString ());
	}

	[Fact]
	public void DebugPanelBannerAndOneInterstitialPerButton ()
	{
		new GameObject ("Debug").AddComponent<NewBehaviourScript> ();
		Run (1);
		foreach (var y in new[] { 50, 150, 250, 110 }) {
			// One click per frame, since Frame clears the click after OnGUI.
			Host.Click (50, y);
			Run (1);
		}
		Host.Click (150, 50);
		Run (1);
		Assert.Equal (new[] { "banner", "AdMob interstitial", "Leadbolt interstitial", "Heyzap interstitial" }, AdLines ());
	}

	[Fact]
	public void AfterALevelOneInterstitialAfterASecond ()
	{
		new GameObject ("AdShower").AddComponent<adShower> ();
		// For the first 0.9 s only the banner is hidden; the interstitial is expected by 2.9 s.
		Run (9);
		Assert.Equal (new[] { "banner hidden" }, AdLines ());
		Run (20);
		Assert.Equal (new[] { "banner hidden", "AdMob interstitial" }, AdLines ());
	}

	[Fact]
	public void StagsRespawnAtTheirPointOncePerFiveSeconds ()
	{
		Stags ();
		// After the first frame, each stag has one clone standing at its point.
		Run (1);
		for (int i = 1; i <= 5; i++)
			Assert.Equal (new Vector3 (i * 10, 0, 0), Assert.Single (Clones (i)).transform.position);
		GameObject.Find ("STAG2(Clone)").animation.Play ("death");
		Run (1);
		// Clones come back in creation order, so index 1 is the one spawned 0.1 s after the death.
		Assert.Equal (new Vector3 (20, 0, 0), Clones (2) [1].transform.position);
		Run (47);
		// 4.9 s after the death there is still no third clone; by 5.4 s there is, while the first
		// clone's death stays playing.
		Assert.Equal (2, Clones (2).Length);
		Run (5);
		Assert.Equal (3, Clones (2).Length);
		// STAG1, left alone, keeps its single clone.
		Assert.Single (Clones (1));
	}

	[Fact]
	public void EnemyWaitsForTheArcherDying ()
	{
		var trigger = Archer ();
		Run (1);
		Assert.False (trigger.enemy.activeSelf);
		trigger.animation.Play ("ARCH_Dying");
		Run (1);
		Assert.True (trigger.enemy.activeSelf);
	}

	[Fact]
	public void CameraShakesThenIsPinned ()
	{
		var camera = new GameObject ("Camera").AddComponent<shakerCS> ();
		for (int i = 0; i < 9; i++) {
			Run (1);
			var p = camera.transform.localPosition;
			// Each of the first nine frames stays within 0.7 of the origin, with 1e-5 allowed for
			// float error.
			Assert.True (p.x * p.x + p.y * p.y + p.z * p.z <= 0.7f * 0.7f + 1e-5f);
		}
		Run (2);
		// After 1.1 s, the camera sits at this fixed point.
		Assert.Equal (new Vector3 (7.089314f, 1.06163f, -30.49245f), camera.transform.localPosition);
	}

	[Fact]
	public void TiltIsRawUntilCalliberated ()
	{
		new GameObject ("Tilt").AddComponent<AccelerometerCalibrator> ();
		Input.acceleration = new Vector3 (0.25f, -1, 0);
		Run (1);
		// Before calibration, the reading passes through unchanged.
		Assert.Equal (new Vector3 (0.25f, -1, 0), AccelerometerCalibrator.CalliberatedInput);
		AccelerometerCalibrator.Calliberate ();
		Input.acceleration = new Vector3 (0.75f, -0.5f, 0);
		Run (1);
		// After calibrating at (0.25, -1, 0), the reading (0.75, -0.5, 0) gives their difference,
		// (0.5, 0.5, 0).
		Assert.Equal (new Vector3 (0.5f, 0.5f, 0), AccelerometerCalibrator.CalliberatedInput);
	}

	[Fact]
	public void SpinnersTurnTheirDegreesPerFrame ()
	{
		var selfRotate = new GameObject ("A").AddComponent<SelfRotate> ();
		var selfRotate1 = new GameObject ("B").AddComponent<SelfRotate1> ();
		var bow = new GameObject ("C").AddComponent<rotateBow> ();
		var arrow = FireArrow ();
		var fired = (GameObject)Object.Instantiate (arrow, Vector3.zero, new Quaternion ());
		Run (2);
		// Over two frames, the expected turns are -3, 3 and 1 degrees per frame, and 6 for the
		// clone's child; the child of the original FireArrow stays at 0.
		Assert.Equal (-6, selfRotate.transform.rotation.eulerAngles.y);
		Assert.Equal (6, selfRotate1.transform.rotation.eulerAngles.y);
		Assert.Equal (2, bow.transform.rotation.eulerAngles.y);
		Assert.Equal (0, arrow.transform.GetChild (0).rotation.eulerAngles.y);
		Assert.Equal (12, fired.transform.GetChild (0).rotation.eulerAngles.y);
	}
}
