using UnityEngine;
using System.Collections;

public class soundEffects : MonoBehaviour {
	public AudioClip sound_fail;
	public AudioClip sound_win;
	private AudioSource audio;
	private bool soundPlayed;


	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
		sound_fail = Resources.Load<AudioClip>("Sounds/fail");
		sound_win = Resources.Load<AudioClip>("Sounds/win");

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
	/// The win sound does not set soundPlayed, so Update replaces it with the fail sound in the
	/// same frame.
	/// </summary>
	public void Play_WinSound(){
		if (!soundPlayed) {
			audio.clip = sound_win;
			audio.volume = 1.0f;
			audio.loop = false;	
			audio.Play ();	
		}
	}

	IEnumerator waitSeconds(){
		soundPlayed = true;

		yield return new WaitForSeconds (5f);
		soundPlayed = false;
	}

	// Update is called once per frame
	void Update () {


		// Both sounds are tried every frame whenever the lock is clear, so fail plays again every
		// 5 s.
		if (!soundPlayed) {
			Play_WinSound ();
		}

		if (!soundPlayed) {
			Play_FailSound ();
		}
	}
}
