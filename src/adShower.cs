using UnityEngine;
using System.Collections;

/// <summary>
/// Hides the banner and shows an interstitial one second after the object wakes.
/// </summary>
public class adShower : MonoBehaviour {

		// Use this for initialization
		void Start () {
				AdsManager.bannerView.Hide();

			


				StartCoroutine(ShowAd());

		}

		// Update is called once per frame
		void Update () {
	
		}

		IEnumerator ShowAd()
		{
			yield return new WaitForSeconds (1f);
		AdsManager.ShowAdmobInterstitial ();
		}
}
