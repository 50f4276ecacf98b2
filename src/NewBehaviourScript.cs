/*
 * Shows an AdsManager banner when the scene starts, then draws three stacked test buttons that
 * each call a different AdsManager interstitial method.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
		void Start ()
		{
				AdsManager.ShowBanner ();
		}

		void Update ()
		{
	
	
		}

		void OnGUI ()
		{
				if (GUI.Button (new Rect (0, 0, 100, 100), "Admob Interstial")) {
						AdsManager.ShowAdmobInterstitial ();
				}
				if (GUI.Button (new Rect (0, 120, 100, 100), "leadbolt")) {
						AdsManager.ShowLeadboltInterstial ();
				}



				if (GUI.Button (new Rect (0, 240, 100, 100), "hyzape")) {
						AdsManager.ShowHeyzapInterstitial ();
				}												
		}
}
