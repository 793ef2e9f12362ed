using UnityEngine;
using System.Collections;

public class soundEffects : MonoBehaviour {
	public AudioClip sound_fail;
	public AudioClip sound_win;
	private AudioSource audio;
	private bool soundPlayed;
	private Parking parking;


	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
		sound_fail = Resources.Load<AudioClip>("Sounds/fail");
		sound_win = Resources.Load<AudioClip>("Sounds/win");
		// The helicopters share their end panels, so any Parking shows whether the level was won or
		// lost.
		parking = FindObjectOfType(typeof(Parking)) as Parking;

	}
	
	public void Play_FailSound(){
		// soundPlayed blocks replays for 5 s once the fail sound starts.
		if (!soundPlayed) {
			audio.clip = sound_fail;
			audio.volume = 1.0f;
			audio.loop = false;
			audio.Play ();
			StartCoroutine ("waitSeconds");
		}
	}

	/// <summary>
	/// The win sound sets soundPlayed too, so it is not started again on the next frame.
	/// </summary>
	public void Play_WinSound(){
		if (!soundPlayed) {
			audio.clip = sound_win;
			audio.volume = 1.0f;
			audio.loop = false;	
			audio.Play ();	
			StartCoroutine ("waitSeconds");
		}
	}

	IEnumerator waitSeconds(){
		soundPlayed = true;

		yield return new WaitForSeconds (5f);
		soundPlayed = false;
	}

	// Update is called once per frame
	void Update () {


		// Each sound plays while its end panel shows; the lock keeps it from restarting for 5 s.
		if (!soundPlayed && parking.Pnl_Success.activeSelf) {
			Play_WinSound ();
		}

		if (!soundPlayed && parking.Pnl_Failure.activeSelf) {
			Play_FailSound ();
		}
	}
}
