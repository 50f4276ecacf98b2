/*
 * Keeps five stag prefabs respawning at five fixed spawn points. Start places one of each and sets
 * all five flags. Each frame, Update finds the clones by their default "(Clone)" names. For the
 * first stag in order whose clone is playing "death" and whose flag is set, it spawns a
 * replacement at the same point. That flag is then cleared, and Invoke sets it again after five
 * seconds, so a death animation that keeps playing causes at most one respawn per five seconds.
 */
using UnityEngine;

public class StagsHandler : MonoBehaviour
{
		public GameObject stag1;
		public GameObject stag2;
		public GameObject stag3;
		public GameObject stag4;
		public GameObject stag5;
		public Transform onePoint;
		public Transform twoPoint;
		public Transform threePoint;
		public Transform fourPoint;
		public Transform fivePoint;
		/// <summary>
		/// One flag per stag. While a flag is false, that stag cannot respawn until its matching
		/// checkNTrue method runs.
		/// </summary>
		bool check1, check2, check3, check4, check5;
	
		// Use this for initialization
		void Start ()
		{
				Instantiate (stag1, onePoint.position, onePoint.rotation);
				Instantiate (stag2, twoPoint.position, twoPoint.rotation);
				Instantiate (stag3, threePoint.position, threePoint.rotation);
				Instantiate (stag4, fourPoint.position, fourPoint.rotation);
				Instantiate (stag5, fivePoint.position, fivePoint.rotation);
				check1 = check2 = check3 = check4 = check5 = true;
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (GameObject.Find ("STAG1(Clone)").animation.IsPlaying ("death") && check1) {
						Instantiate (stag1, onePoint.position, onePoint.rotation);
						check1 = false;
						Invoke ("check1True", 5f);
				} else if (GameObject.Find ("STAG2(Clone)").animation.IsPlaying ("death") && check2) {
						Instantiate (stag2, twoPoint.position, twoPoint.rotation);
						check2 = false;
						Invoke ("check2True", 5f);
				} else if (GameObject.Find ("STAG3(Clone)").animation.IsPlaying ("death") && check3) {
						Instantiate (stag3, threePoint.position, threePoint.rotation);
						check3 = false;
						Invoke ("check3True", 5f);
				} else if (GameObject.Find ("STAG4(Clone)").animation.IsPlaying ("death") && check4) {
						Instantiate (stag4, fourPoint.position, fourPoint.rotation);
						check4 = false;
						Invoke ("check4True", 5f);
				} else if (GameObject.Find ("STAG5(Clone)").animation.IsPlaying ("death") && check5) {
						Instantiate (stag5, fivePoint.position, fivePoint.rotation);
						check5 = false;
						Invoke ("check5True", 5f);
				}
		}

		void check1True ()
		{
				check1 = true;
		}

		void check2True ()
		{
				check2 = true;
		}

		void check3True ()
		{
				check3 = true;
		}

		void check4True ()
		{
				check4 = true;
		}

		void check5True ()
		{
				check5 = true;
		}
}
