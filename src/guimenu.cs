/*
 * Drives the main menu. Button handlers open and close the rate prompt, the quit dialog and the
 * settings canvas, disabling the main buttons while an overlay is up and re-enabling them when it
 * closes. The exit path runs ExitGame, then noRate or rateNow, then NoPress or YesPress. The
 * steering choice is stored in PlayerPrefs under "optSteering".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class guimenu : MonoBehaviour {
	public Canvas Mainmenu;
	public GameObject quitMenu;
	public Button play;
	public Button more;

	public Button rate;
	public Button twiter;
	public Button volumeBtn;
	public Button exit;
	public GameObject rateUs;
	public Canvas setting;
	public AudioClip sound_touch;
	private AudioSource audio;
	private AudioClip defaultClip;


	// Use this for initialization
	void Start () {
        // Sets time back to normal speed so the menu runs whatever time scale was last set.
        Time.timeScale = 1;
        setting = setting.GetComponent<Canvas>();
		play = play.GetComponent<Button>();
		more = more.GetComponent<Button>();
		rate = rate.GetComponent<Button>();
		exit = exit.GetComponent<Button>(); 
		twiter = twiter.GetComponent<Button>(); 
		quitMenu.SetActive(false);
		rateUs.SetActive(false);
		setting.enabled = false;



		audio = GetComponent<AudioSource>();
		audio.volume = 1.0f;	
		// The starting clip is kept so waitSeconds can return to it after a click sound.
		defaultClip = audio.clip;
		volumeBtn = volumeBtn.GetComponent<Button>();

	}
	IEnumerator AdMobIntCall(){
		
		yield return new WaitForSeconds (2.0f);

	}

	public void PlayGame() {
		Application.LoadLevel (1);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void triggerAudio(){
		// Any volume above 0 counts as on. The method toggles the global listener volume between 0
		// and 1 and shows the "off" or "on" sprite loaded from Resources.
		if (AudioListener.volume>0){
			AudioListener.volume = 0;
			volumeBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("off");
		} else {
			AudioListener.volume = 1.0f;
			volumeBtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("on");
		}
	}
	void Play_ButtonClickSound(){
		// Stopping first makes isPlaying false, so the click clip always replaces the looping one.
		// After 0.1 s, waitSeconds restarts the saved clip in a loop.
		audio.Stop ();
		if (!audio.isPlaying) {
			audio.clip = sound_touch;
			audio.volume = 1.0f;
			audio.loop = false;
			audio.Play ();
			StartCoroutine ("waitSeconds");
		}
	
	}
	IEnumerator waitSeconds(){
		
		yield return new WaitForSeconds (0.1f);
		audio.clip = defaultClip;
		audio.loop = true;	
		audio.Play ();
	}

	public void ExitGame() {
		rateUs.SetActive(true);
		// Disabled Button components ignore clicks, so only the rate prompt responds until noRate
		// or rateNow hands over to the quit dialog.
		play.enabled = false;
		rate.enabled = false;
		more.enabled = false;
		twiter.enabled = false;
		exit.enabled = false;
		volumeBtn.enabled = false;

	}

	public void NoPress() {
		quitMenu.SetActive(false);
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		twiter.enabled = true;
		volumeBtn.enabled = true;
		exit.enabled = true;
	}

	public void YesPress() {
		Application.Quit();
	}

	public void rateWindow(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.veldalix.flying.ambulance.simulator");
	}

	public void moreApps(){
		Play_ButtonClickSound();
	}

	public void noRate() {
		
		rateUs.SetActive(false);
		quitMenu.SetActive(true);

	}


	public void rateNow() {
		
		rateUs.SetActive(false);
		quitMenu.SetActive(true);

	}

	public void settings(){
		// volumeBtn stays enabled here, unlike in ExitGame.
		setting.enabled = true;
		play.enabled = false;
		rate.enabled = false;
		more.enabled = false;
		twiter.enabled = false;
		exit.enabled = false;
	}

	public void optTilt(){
		
		// Each steering option saves its choice, closes the settings canvas and re-enables every
		// main button; ok does the same without saving.
		PlayerPrefs.SetString("optSteering","Tilt");
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		twiter.enabled = true;
		volumeBtn.enabled = true;
		setting.enabled = false;
		exit.enabled = true;

	}

	public void optTouch(){
		
		PlayerPrefs.SetString("optSteering","Touch");
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		twiter.enabled = true;
		volumeBtn.enabled = true;
		setting.enabled = false;
		exit.enabled = true;

	}
	public void optSteer(){
		
		PlayerPrefs.SetString("optSteering","Steer");
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		twiter.enabled = true;
		volumeBtn.enabled = true;
		setting.enabled = false;
		exit.enabled = true;

	}

	public void ok(){
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		twiter.enabled = true;
		volumeBtn.enabled = true;
		setting.enabled = false;
		exit.enabled = true;

	}
	
}
