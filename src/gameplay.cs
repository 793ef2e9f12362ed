/*
 * Sets up one level scene from MadLevel.arguments and decides what happens after it ends. Start
 * hides every helicopter and level root, then shows the helicopter picked by inappurchase.count
 * and the level root matching the argument, and moves that helicopter to the matching start point;
 * arguments "12" to "19" also copy rotation and place sheeda. Button handlers restart, return to
 * the menu or advance, and advancing marks the level completed before WaitForAnimation picks the
 * next scene two seconds later. Interstitials are shown at these points unless the "no_ads"
 * product has been bought, and RemoveAds starts that purchase.
 */
using System.Collections;
using MadLevelManager;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using SIS;
using UnityEngine.SceneManagement;

public class gameplay : MonoBehaviour {
	
	/// <summary>
	/// Panel re-activated by Mainmenu, Fun_Restart and Fun_NextLevel.
	/// </summary>
	public GameObject pnl_onScreen;
	/// <summary>
	/// Set only by MarkLevelCompleted and read by WaitForAnimation to choose between advancing and
	/// returning to level select.
	/// </summary>
	bool completed;

	/// <summary>
	/// Indexed by inappurchase.count, so that value must lie within this array.
	/// </summary>
	public GameObject [] Heli;
	/// <summary>
	/// levels and sPositions are both indexed by the numeric level argument, so each needs at least
	/// twenty entries to cover arguments up to "19".
	/// </summary>
	public GameObject[] levels;

	/// <summary>
	/// Written in every level branch of Start as a copy of inappurchase.count.
	/// </summary>
	public int TargetHeli;
	public GameObject[] sPositions;
	public GameObject sheeda;
	public Transform charPosL13;
	public Transform charPosL14;
	public Transform charPosL15;
	public Transform charPosL16;
	public Transform charPosL17;
	public Transform charPosL18;
	public Transform charPosL19;
	public Transform charPosL20;

       public void fbLink()
    {
      Application.OpenURL("https://www.facebook.com/evrebex");
    }
	void Start ()
	{
		// Restores normal time so physics and scaled waits run even if timeScale was changed
		// before this scene loaded.
		Time.timeScale = 1;

		// Everything is hidden first so only the chosen helicopter and level stay active.
		for(int i=0;i<Heli.Length;i++){
			Heli[i].SetActive(false);
		}
		for(int i=0;i<levels.Length;i++){
			levels[i].SetActive(false);
		}
		Heli[inappurchase.count].SetActive(true);
		// Each branch compares the argument string exactly, so "0" through "19" map to indices 0
		// through 19, and any other value activates no level and moves nothing.
		if (MadLevel.arguments == "0") {	
			levels [0].SetActive (true);
			TargetHeli = inappurchase.count;

			Heli [inappurchase.count].transform.position = sPositions [0].transform.position;
		}
		if (MadLevel.arguments == "1") {	
			levels [1].SetActive (true);
			TargetHeli =inappurchase.count;
			Heli[ inappurchase.count].transform.position = sPositions[1].transform.position;
	
		}
			if (MadLevel.arguments == "2") {	
				levels [2].SetActive (true);
				TargetHeli = inappurchase.count;

			Heli[inappurchase.count].transform.position = sPositions[2].transform.position;
			}


			if (MadLevel.arguments == "3") {	
				levels [3].SetActive (true);
					TargetHeli = inappurchase.count;

			Heli[ inappurchase.count].transform.position = sPositions[3].transform.position;



			}

			if (MadLevel.arguments == "4") {	
				levels [4].SetActive (true);
				TargetHeli = inappurchase.count;

			Heli[inappurchase.count].transform.position = sPositions[4].transform.position;

			}
			if (MadLevel.arguments == "5") {	
				levels [5].SetActive (true);
					TargetHeli = inappurchase.count;

			Heli[inappurchase.count].transform.position = sPositions[5].transform.position;

			}
			if (MadLevel.arguments == "6") {	
				levels [6].SetActive (true);
					TargetHeli = inappurchase.count;

						Heli[inappurchase.count].transform.position = sPositions[6].transform.position;

			}
			if (MadLevel.arguments == "7") {	
				levels [7].SetActive (true);
				TargetHeli = inappurchase.count;

					Heli[ inappurchase.count].transform.position = sPositions[7].transform.position;

			}
			if (MadLevel.arguments == "8") {	
				levels [8].SetActive (true);
				TargetHeli = inappurchase.count;

						Heli[inappurchase.count].transform.position = sPositions[8].transform.position;

			}
			if (MadLevel.arguments == "9") {	
				levels [9].SetActive (true);
				TargetHeli = inappurchase.count;

			Heli[inappurchase.count].transform.position = sPositions[9].transform.position;

			}
			if (MadLevel.arguments == "10") {	
				levels [10].SetActive (true);
				TargetHeli = inappurchase.count;

			Heli[inappurchase.count].transform.position = sPositions[10].transform.position;

			}
			if (MadLevel.arguments == "11") {	
				levels [11].SetActive (true);
				TargetHeli = inappurchase.count;

				Heli[inappurchase.count].transform.position = sPositions[11].transform.position;

			}
			// From argument "12" onward, the start point's rotation is copied too, and sheeda is
			// placed at the charPosL transform numbered one above the argument, so "12" uses
			// charPosL13 and "19" uses charPosL20.
			if (MadLevel.arguments == "12") {	
				levels [12].SetActive (true);
				TargetHeli = inappurchase.count;

				Heli[inappurchase.count].transform.position = sPositions[12].transform.position;
			Heli[inappurchase.count].transform.rotation = sPositions[12].transform.rotation;
			sheeda.transform.position = charPosL13.position;
			sheeda.transform.rotation = charPosL13.rotation;
			}
			if (MadLevel.arguments == "13") {	
				levels [13].SetActive (true);
				TargetHeli = inappurchase.count;
				Heli[inappurchase.count].transform.position = sPositions[13].transform.position;
			Heli[inappurchase.count].transform.rotation = sPositions[13].transform.rotation;
			sheeda.transform.position = charPosL14.position;
			sheeda.transform.rotation = charPosL14.rotation;

			}
			if (MadLevel.arguments == "14") {	
				levels [14].SetActive (true);
				TargetHeli = inappurchase.count;
				Heli[ inappurchase.count].transform.position = sPositions[14].transform.position;
			Heli[inappurchase.count].transform.rotation = sPositions[14].transform.rotation;
			sheeda.transform.position = charPosL15.position;
			sheeda.transform.rotation = charPosL15.rotation;
			}
			if (MadLevel.arguments == "15") {	
				levels [15].SetActive (true);
				TargetHeli = inappurchase.count;
				Heli[inappurchase.count].transform.position = sPositions[15].transform.position;
			Heli[inappurchase.count].transform.rotation = sPositions[15].transform.rotation;
			sheeda.transform.position = charPosL16.position;
			sheeda.transform.rotation = charPosL16.rotation;
			}
			if (MadLevel.arguments == "16") {	
				levels [16].SetActive (true);
				TargetHeli = inappurchase.count;
				Heli[inappurchase.count].transform.position = sPositions[16].transform.position;
			Heli[inappurchase.count].transform.rotation = sPositions[16].transform.rotation;
			sheeda.transform.position = charPosL17.position;
			sheeda.transform.rotation = charPosL17.rotation;
			}
			if (MadLevel.arguments == "17") {	
				levels [17].SetActive (true);
				TargetHeli = inappurchase.count;
				Heli[inappurchase.count].transform.position = sPositions[17].transform.position;
			Heli[inappurchase.count].transform.rotation = sPositions[17].transform.rotation;
			sheeda.transform.position = charPosL18.position;
			sheeda.transform.rotation = charPosL18.rotation;
			}
			if (MadLevel.arguments == "18") {	
				levels [18].SetActive (true);
				TargetHeli = inappurchase.count;
				Heli[inappurchase.count].transform.position = sPositions[18].transform.position;
			Heli[inappurchase.count].transform.rotation = sPositions[18].transform.rotation;
			sheeda.transform.position = charPosL19.position;
			sheeda.transform.rotation = charPosL19.rotation;
			}
			if (MadLevel.arguments == "19") {	
				levels [19].SetActive (true);
				TargetHeli = inappurchase.count;
				Heli[inappurchase.count].transform.position = sPositions[19].transform.position;
			Heli[inappurchase.count].transform.rotation = sPositions[19].transform.rotation;
			sheeda.transform.position = charPosL20.position;
			sheeda.transform.rotation = charPosL20.rotation;
			}
		// int.Parse needs the argument to be an integer string, or Start throws here. Arguments
		// divisible by three show interstitial 0: "9" gives 9 % 3 == 0 and shows it, while "10"
		// gives 1 and does not, and "0" also qualifies.
		if(int.Parse(MadLevel.arguments) % 3 == 0)

		{
            if (!SIS.DBManager.isPurchased("no_ads"))
				ConsoliAds.Instance.ShowInterstitial(0);
		
		}
		
	}
	public void RateUsURL()
	{
	    Application.OpenURL("https://play.google.com/store/apps/details?id=com.evrebex.army.heli.rescue");	
	}


	/// <summary>
	/// Loads the scene named "Mainmenu" through the legacy Application.LoadLevel call, which
	/// matches the scene by exact name.
	/// </summary>
	public void Mainmenu()
	{
		
		Application.LoadLevel("Mainmenu");
		pnl_onScreen.SetActive(true);

	}

	/// <summary>
	/// Shows interstitial 2 unless ads were removed, then loads the scene at build index 3 instead
	/// of reloading by the current scene's name.
	/// </summary>
	public void Fun_Restart()
	{
		if (!SIS.DBManager.isPurchased("no_ads"))
			ConsoliAds.Instance.ShowInterstitial(2);
		
		SceneManager.LoadScene(3);
			pnl_onScreen.SetActive(true);	
	
	}
	/// <summary>
	/// The helicopter's Rigidbody constraints are cleared and timeScale is set to 1 before the
	/// coroutine starts, because WaitForSeconds counts scaled time and would not finish while time
	/// is stopped. MarkLevelCompleted must run first so that completed is true when the coroutine
	/// checks it.
	/// </summary>
	public void Fun_NextLevel()
	{
		if (!SIS.DBManager.isPurchased("no_ads"))
			ConsoliAds.Instance.ShowInterstitial(1);
		
		Heli[inappurchase.count].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
					Time.timeScale=1;
			pnl_onScreen.SetActive(true);
			MarkLevelCompleted();
			StartCoroutine(WaitForAnimation());	

	}
	/// <summary>
	/// Polled every frame: while Parking.secPosVal equals 1, levels[0] is forced active no matter
	/// which level was loaded.
	/// </summary>
	void Update()
	{
		if (Parking.secPosVal == 1) {

			levels [0].SetActive (true);
					
		}

		

	}

		
									

	/// <summary>
	/// Records completion in the MadLevel profile under the current level name and sets the flag
	/// that WaitForAnimation reads.
	/// </summary>
	void MarkLevelCompleted() {
		MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);
		completed = true;
	}

	/// <summary>
	/// Waits two seconds of scaled time, then tries these in order: continuing through a MadLevel
	/// extension, loading the next Level-type entry in the current group, and finally the level
	/// select screen. If completed is false it goes straight to level select.
	/// </summary>
	IEnumerator WaitForAnimation() {
		yield return new WaitForSeconds(2);
		if (completed) {
			if (MadLevel.hasExtension && MadLevel.CanContinue()) {
				MadLevel.Continue();
			} else if (MadLevel.HasNextInGroup(MadLevel.Type.Level)) {
				MadLevel.LoadNextInGroup(MadLevel.Type.Level);
			} else {
				LoadLevelSelectScreen();
			}
		} else {
			LoadLevelSelectScreen();
		}
	}

	/// <summary>
	/// Prefers a configured level named "MainMenu". Otherwise it takes the current group's
	/// Other-type levels and loads the one with the lowest order, so entries with order 4 and 1
	/// would load the order-1 one. If there is none, it only logs an error and stays in this scene.
	/// </summary>
	public void LoadLevelSelectScreen() {
		if (MadLevel.activeConfiguration.FindLevelByName("MainMenu") != null) {
			MadLevel.LoadLevelByName("MainMenu");
		} else {
			MadLevelConfiguration.Group group = MadLevel.activeConfiguration.FindGroupByName(MadLevel.currentGroupName);

			var level = MadLevel.activeConfiguration.levels
				.Where(level1 => level1.groupId == group.id && level1.type == MadLevel.Type.Other)
					.OrderBy(level2 => level2.order)
					.FirstOrDefault();

			if (level != null) {
				MadLevel.LoadLevelByName(level.name);
			} else {
				Debug.LogError("Cannot found level to get back to :-(");
			}
		}
	}
	/// <summary>
	/// Starts the purchase of "no_ads", the same product id that the ad checks in this class test
	/// with DBManager.isPurchased.
	/// </summary>
	public void RemoveAds()
	{

		SIS.IAPManager.PurchaseProduct("no_ads");
	
	}
}
