/*
 * Runs the vehicle shop scene. Start hides every vehicle but the free one, caches unlock flags
 * from PlayerPrefs and hooks the ConsoliAds rewarded-video event. nextteam and backteam step
 * shownBike and the static count together, then use count with the cached flags to show either Buy
 * with a price or Play. bikeselect checks the PlayerData coin balance and opens the confirm
 * canvas, and BUYCAR deducts the price and saves the unlock. A completed rewarded video grants
 * coins, and Update keeps the balance label current every frame.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Collections;
using GameAnalyticsSDK;

public class inappurchase : MonoBehaviour {

/// <summary>
/// Vehicle models indexed 0 to 4; once Start and the arrow handlers have run, only the shown one is
/// active.
/// </summary>
public GameObject[] bikes;
/// <summary>
/// Parent of the price label; it is turned on only while a locked vehicle is displayed.
/// </summary>
public GameObject prices;
/// <summary>
/// Index of the shown vehicle, shared by every instance because it is static. Start sets it to 0,
/// and the arrow handlers change it by one in step with shownBike. Prices and unlock keys are
/// picked from it.
/// </summary>
public static int count=0;

public Text ScoreText;
public Text carprice;

public Canvas buycar;
public Canvas maincanvas;
public Canvas notEnoughscr;

public Button buy;
	public Button play;
	private string car1;
	private string car2;
	private string car3;
	private string car4;
	private string car5;
	private string car6;
	private string car7;

	/// <summary>
	/// Cached unlock flags for vehicles 1 to 4, where 1 means bought. PlayerPrefs.GetInt returns 0
	/// for a missing key, so on a fresh install every vehicle shows as locked.
	/// </summary>
	private int purchasedcar1;
	private int purchasedcar2;
	private int purchasedcar3;
	private int purchasedcar4;

public AudioClip sound_touch;
private AudioSource audio;
/// <summary>
/// The AudioSource's own clip as set in the scene, kept so waitSeconds can put it back.
/// </summary>
private AudioClip defaultClip;

private int scorecount;
/// <summary>
/// shownBike is the active vehicle index; leftBike is the one to hide after a step.
/// </summary>
private int shownBike;
private int leftBike;

void Start () 
	{
		ConsoliAds.Instance.initialize(true);
		GameAnalytics.Initialize ();
		GameAnalytics.StartSession ();
		count = 0;
		audio = GetComponent<AudioSource> ();
		audio.volume = 0.5f;
		defaultClip = audio.clip;
		buy = buy.GetComponent<Button> ();
		buycar = buycar.GetComponent<Canvas> ();
		notEnoughscr = notEnoughscr.GetComponent<Canvas> ();
		maincanvas = maincanvas.GetComponent<Canvas> ();
		buycar.enabled = false;
		notEnoughscr.enabled = false;
			
	// Coin balance is read here; bikeselect and BUYCAR read it again before they check it.
	scorecount = PlayerData.GetCurrency();	
	purchasedcar1 = PlayerPrefs.GetInt ("car1");
	purchasedcar2 = PlayerPrefs.GetInt ("car2");
	purchasedcar3 = PlayerPrefs.GetInt ("car3");
	purchasedcar4 = PlayerPrefs.GetInt ("car4");

	ScoreText.text = scorecount.ToString();
	// Hides all five vehicles, then shows vehicle 0, which is free; bikes needs at least 5
	// entries because nextteam can reach index 4.
	for (int i = 0; i <= 4; i++) {
			bikes [i].SetActive (false);
		}
		bikes [0].SetActive (true);
		carprice.enabled = true;
		Debug.Log ("Car Price is enabled");
		carprice.text = "FREE";
		buy.gameObject.SetActive (true);
		buy.gameObject.SetActive (false);
		// The handler is added on every Start and removed in OnDestroy.
		ConsoliAds.onRewardedVideoAdCompletedEvent+=onRewardedVideoCompleted;

	}

	void OnDestroy () {
		ConsoliAds.onRewardedVideoAdCompletedEvent-=onRewardedVideoCompleted;
	}

	void Update(){
		// The balance is read every frame, so coins changed by a purchase or a rewarded video
		// appear without a separate refresh.
		ScoreText.text = PlayerData.GetCurrency ().ToString ();
		// GetKey is true on every frame that Escape is held, not just the first.
		if (Input.GetKey (KeyCode.Escape)) 
		{
			Application.LoadLevel ("mainmenu");
		}
	}

	private void Play_ButtonClickSound() { 
		// PlayOneShot layers the click over whatever the source is playing without replacing its
		// clip; 5.7 scales the click against the source volume of 0.5.
		audio.PlayOneShot (sound_touch, 5.7f);
	}

	/// <summary>
	/// Coroutine: after 0.1 s it puts the scene clip back on the AudioSource and restarts it
	/// looping.
	/// </summary>
	private IEnumerator waitSeconds( )
	{
		yield return new WaitForSeconds (0.1f);

		audio.clip = defaultClip;  
		audio.loop = true;  
		audio.Play ();
	}

/// <summary>
/// Steps to the next vehicle. shownBike is capped at 4, and leftBike is the one just left, which
/// gets hidden. Prices go 5,000, 10,000, 15,000 and 20,000 for vehicles 1 to 4, so a locked one
/// shows Buy in place of Play.
/// </summary>
public void nextteam()
	{
		Play_ButtonClickSound ();
		// Holds only while shownBike < 4, so it never goes above 4.
		if (shownBike < 4)     {
			shownBike++;
			leftBike = shownBike - 1;
			count++;
				// Each pair chooses Buy with a price or Play from the cached flag. A flag other
				// than 0 or 1 matches neither branch and leaves the buttons as they were.
				if (count == 1 && purchasedcar1 == 0) {
					prices.SetActive (true);
					carprice.text = "5,000";
					buy.gameObject.SetActive (true);
					play.gameObject.SetActive (false);}
				else if (count == 1 && purchasedcar1 == 1) {
					prices.SetActive (false);
					buy.gameObject.SetActive (false);
					play.gameObject.SetActive (true);}
				else if (count == 2 && purchasedcar2 == 0) {
					prices.SetActive (true);
					carprice.text = "10,000";
					buy.gameObject.SetActive (true);
					play.gameObject.SetActive (false);}
				else if (count == 2 && purchasedcar2 == 1) {
					prices.SetActive (false);
					buy.gameObject.SetActive (false);
					play.gameObject.SetActive (true);}
				else if (count == 3 && purchasedcar3 == 0) {
					prices.SetActive (true);
					carprice.text = "15,000";
					buy.gameObject.SetActive (true);
					play.gameObject.SetActive (false);}
				else if (count == 3 && purchasedcar3 == 1) {
					prices.SetActive (false);
					buy.gameObject.SetActive (false);
					play.gameObject.SetActive (true);}
				else if (count == 4 && purchasedcar4 == 0) {
					prices.SetActive (true);
					carprice.text = "20,000";
					buy.gameObject.SetActive (true);
					play.gameObject.SetActive (false);}
				else if (count == 4 && purchasedcar4 == 1) {
					prices.SetActive (false);
					buy.gameObject.SetActive (false);
					play.gameObject.SetActive (true);}
			carprice.enabled = true;
			// The new vehicle is shown and the one left is hidden; e.g. going from 2 to 3
			// activates bikes[3] and hides bikes[2].
			bikes [shownBike].SetActive (true);
			bikes [leftBike].SetActive (false);
		} 
	}

public void backteam()
	{
		Play_ButtonClickSound ();
		if (shownBike > 0) 
			{
			shownBike--;
			leftBike = shownBike + 1;
			// count drops together with shownBike, so the checks below stay matched to the vehicle
			// shown.
			count--;
				// Vehicle 0 is free, so it always gets Play and no price.
				if (count == 0) {
					prices.SetActive (false);
					buy.gameObject.SetActive (false);
					play.gameObject.SetActive (true);}
				else if (count == 1 && purchasedcar1 == 0) {
					prices.SetActive (true);
					carprice.text = "5,000";
					buy.gameObject.SetActive (true);
					play.gameObject.SetActive (false);}
				else if (count == 1 && purchasedcar1 == 1) {
					prices.SetActive (false);
					buy.gameObject.SetActive (false);
					play.gameObject.SetActive (true);}
				else if (count == 2 && purchasedcar2 == 0) {
					prices.SetActive (true);
					carprice.text = "10,000";
					buy.gameObject.SetActive (true);
					play.gameObject.SetActive (false);}
				else if (count == 2 && purchasedcar2 == 1) {
					prices.SetActive (false);
					buy.gameObject.SetActive (false);
					play.gameObject.SetActive (true);}
				else if (count == 3 && purchasedcar3 == 0) {
					prices.SetActive (true);
					carprice.text = "15,000";
					buy.gameObject.SetActive (true);
					play.gameObject.SetActive (false);}
				else if (count == 3 && purchasedcar3 == 1) {
					prices.SetActive (false);
					buy.gameObject.SetActive (false);
					play.gameObject.SetActive (true);}
				else if (count == 4 && purchasedcar4 == 0) {
					prices.SetActive (true);
					carprice.text = "20,000";
					buy.gameObject.SetActive (true);
					play.gameObject.SetActive (false);}
				else if (count == 4 && purchasedcar4 == 1) {
					prices.SetActive (false);
					buy.gameObject.SetActive (false);
					play.gameObject.SetActive (true);}

			bikes [shownBike].SetActive (true);
			bikes [leftBike].SetActive (false);
		} 
	}

/// <summary>
/// The Buy button. It re-reads the balance and opens the confirm canvas only when it covers the
/// price, e.g. count 2 needs 10000; otherwise, and also for count 0, it falls through to the
/// not-enough screen.
/// </summary>
public void bikeselect()
	{
		Play_ButtonClickSound ();
		scorecount = PlayerData.GetCurrency();
			// At count 0 the free vehicle only swaps Buy for Play, and no canvas opens.
			if (count == 0) {
				buy.gameObject.SetActive (false);
				play.gameObject.SetActive (true);
			} else if (count == 1 && scorecount >= 5000) {
				// Opening the confirm canvas hides maincanvas; it comes back after a successful
				// BUYCAR or through OK.
				buycar.enabled = true;
				maincanvas.enabled = false;
			} else if (count == 2 && scorecount >= 10000) {
				buycar.enabled = true;
				maincanvas.enabled = false;
			} else if (count == 3 && scorecount >= 15000) {
				buycar.enabled = true;
				maincanvas.enabled = false;
			} else if (count == 4 && scorecount >= 20000) {
				buycar.enabled = true;
				maincanvas.enabled = false;
			} 
		else
		{
				notEnoughscr.enabled = true;
		}
	}

public void BUYCAR()
	{
		Play_ButtonClickSound ();
		// The balance is checked again here instead of relying on the check made in bikeselect.
		scorecount = PlayerData.GetCurrency();
		purchasedcar1 = PlayerPrefs.GetInt ("car1");
		// The confirm canvas closes whether or not the purchase goes through.
		buycar.enabled = false;
				if (count == 1) {
					if (scorecount >= 5000) {
						// Saving 1 under car1 makes nextteam and backteam show Play for this
						// vehicle, and refreshing the cached field keeps that true without
						// reloading the scene. E.g. a balance of 7,300 at count 1 becomes 2,300.
						PlayerPrefs.SetInt ("car1", 1);
						purchasedcar1 = PlayerPrefs.GetInt ("car1");
						PlayerData.DeductCurrency(5000);
						scorecount = PlayerData.GetCurrency();
						ScoreText.text = scorecount.ToString ();
						buy.gameObject.SetActive (false);
						play.gameObject.SetActive (true);
						maincanvas.enabled = true;	
					} else
					{
						// On failure maincanvas stays hidden until OK turns it back on.
						notEnoughscr.enabled = true;
					}
				}

		// These are separate ifs rather than else-ifs, but count holds a single value, so at most
		// one block runs.
		if (count == 2) {
			if (scorecount >= 10000) {
				PlayerPrefs.SetInt ("car2", 1);
				purchasedcar2 = PlayerPrefs.GetInt ("car2");
				PlayerData.DeductCurrency(10000);
				scorecount = PlayerData.GetCurrency();
				ScoreText.text = scorecount.ToString ();
				buy.gameObject.SetActive (false);
				play.gameObject.SetActive (true);
				maincanvas.enabled = true;	
			} else
			{
				notEnoughscr.enabled = true;
			}
		}

		if (count == 3) {
			if (scorecount >= 15000) {
				PlayerPrefs.SetInt ("car3", 1);
				purchasedcar3 = PlayerPrefs.GetInt ("car3");
				PlayerData.DeductCurrency(15000);
				scorecount = PlayerData.GetCurrency();
				ScoreText.text = scorecount.ToString ();
				buy.gameObject.SetActive (false);
				play.gameObject.SetActive (true);
				maincanvas.enabled = true;	
			} else
			{
				notEnoughscr.enabled = true;
			}
		}

		if (count == 4) {
			if (scorecount >= 20000) {
				PlayerPrefs.SetInt ("car4", 1);
				purchasedcar4 = PlayerPrefs.GetInt ("car4");
				PlayerData.DeductCurrency(20000);
				scorecount = PlayerData.GetCurrency();
				ScoreText.text = scorecount.ToString ();
				buy.gameObject.SetActive (false);
				play.gameObject.SetActive (true);
				maincanvas.enabled = true;	
			} else
			{
				notEnoughscr.enabled = true;
			}
		}
}


public void watchVideo()
{
	// Loads and then shows placement 3 straight away; the coin reward arrives through
	// onRewardedVideoCompleted, not from this call.
	ConsoliAds.Instance.LoadRewarded(3);
	ConsoliAds.Instance.ShowRewardedVideo(3);
}
public void onRewardedVideoCompleted(){
	// Runs for each completed video: it adds 200 coins and closes the not-enough screen. E.g.
	// 4,900 becomes 5,100, which is enough for vehicle 1.
	PlayerData.AddCurrency (200);

	Play_ButtonClickSound ();
	notEnoughscr.enabled = false;
}
public void DNTBUYCAR()
	{
		// Closes only the not-enough screen; unlike OK, it does not turn maincanvas back on.
		Play_ButtonClickSound ();
		notEnoughscr.enabled = false;
	}

public void OK()
	{
		Play_ButtonClickSound ();
		notEnoughscr.enabled = false;
		maincanvas.enabled = true;
	}

public void playlevel()
	{
		Play_ButtonClickSound ();
		Application.LoadLevel ("madlevel");
	}

}
