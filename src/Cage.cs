/*
 * Tracks the helicopter's progress through pick-up and drop-off zones. Entering a tagged trigger
 * sets a static flag that move and passengermvmnt read, and some tags also swap between the two
 * cameras. Update treats passengermvmnt.manreceive as a one-shot signal: it restores camera1,
 * clears pick and then resets the signal.
 */
using UnityEngine;
using System.Collections;

public class Cage : MonoBehaviour {
	public static bool pick=false;
	public static bool pickpatient;


	public static bool drop;
	public static bool end;
	public GameObject camera1;
	public GameObject camera2;
	public static bool dropAnimal;
	public GameObject droppatient;
	// Use this for initialization
	void Start () {
		pick = false;
		pickpatient = false;
		droppatient.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
		if (passengermvmnt.manreceive == 1) {
			
			camera1.SetActive (true);
			camera2.SetActive (false);
		
			pick = false;
			// Resetting manreceive makes the camera swap run once per boarding instead of every
			// frame.
			passengermvmnt.manreceive = 0;
			LookAt.num = 2;

		}
	
	}
	IEnumerator OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "pick") {
			yield return new WaitForSeconds (0.5f);
			
			// While pick is true, move stops its forward translation.
			pick = true;
			
		}
		if (col.gameObject.tag == "pickpatient") {
			Debug.Log ("ssasa");
			yield return new WaitForSeconds (0f);
			pickpatient = true;
			camera1.SetActive (false);
			camera2.SetActive (true);

		}

		if (col.gameObject.tag == "drop") {
			yield return new WaitForSeconds (0f);
			drop = true;
			


		}
		if (col.gameObject.tag == "end") {
			yield return new WaitForSeconds (0f);
			end = true;


			
			droppatient.SetActive (true);
			camera1.SetActive (false);
			camera2.SetActive (true);


			yield return new WaitForSeconds (1f);


		}
	}
}
