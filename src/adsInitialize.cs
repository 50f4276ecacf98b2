/*
 * Shortly after start, shows a banner and, once per run through a static flag, an interstitial,
 * unless PlayerPrefs "adsBlock" is "yes". Share plays a click when music is on, then shares a
 * store link.
 */
using UnityEngine;

public class adsInitialize : MonoBehaviour {
	public AudioClip buttonClick;
	static bool once=true;
	// Use this for initialization
	void Start () {


		Invoke("adCall",0.2f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void adCall()
	{

		if(PlayerPrefs.GetString("adsBlock")!="yes")
		{
			AdsManager.ShowBanner ();
		}
		if(once && PlayerPrefs.GetString("adsBlock")!="yes")
		{
			once=false;
			AdsManager.ShowAdmobInterstitial ();
		}
	}
	public void share()
	{
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
						audio.PlayOneShot (buttonClick, 0.1f);
				}
		SocialNetworks.ShareURL("Archer Training Club 3D","https://play.google.com/store/apps/details?id=com.fenrarel.archer.training.club");
	}
}
