/*
 * Aims this object at a level-dependent point every frame. Start reads the level's argument string
 * as an index into target. Update looks at that target, then, for arguments "7" to "19", reads
 * Parking.secPosVal and re-aims at a second point when it is 1. Because transform.LookAt can run
 * several times in one frame, the last matching call wins.
 */
using UnityEngine;
using MadLevelManager;

public class LookAt : MonoBehaviour {
	public Transform[] target;
	private int targetIndex;
	public static int num=0;




	public Transform SecPosition7;
	public Transform SecPosition8;
	public Transform SecPosition9;
	public Transform SecPosition10;
	public Transform SecPosition11;

	// Use this for initialization
	void Start () {
		
		// int.Parse throws FormatException when the argument is not a whole number, and the result
		// must be a valid index into target. For example, argument "9" selects target[9], so the
		// array needs at least ten entries.
		targetIndex = int.Parse (MadLevel.arguments);
	num = 1;


	}
	

	void Update() {
		transform.LookAt (target [targetIndex]);

		// Levels "7" to "11" each have their own second point. For "9" with secPosVal 1, the first
		// LookAt aims at target[9] and this block then turns the object toward SecPosition9.
		if (MadLevel.arguments == "7") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {
				
				transform.LookAt (SecPosition7);
			}
		}
		if (MadLevel.arguments == "8") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {
				
				transform.LookAt (SecPosition8);
			}
		}
		if (MadLevel.arguments == "9") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);


			}
			if (Parking.secPosVal == 1) {
				
				transform.LookAt (SecPosition9);
			}
		}
		if (MadLevel.arguments == "10") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {

				transform.LookAt (SecPosition10);
			}
		}
		if (MadLevel.arguments == "11") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {

				transform.LookAt (SecPosition11);
			}
		}
		// From "12" to "19" the second point is target[0]. Arguments outside "7" to "19" use only
		// the LookAt at the top of Update.
		if (MadLevel.arguments == "12") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {

				transform.LookAt (target [0]);
			}
		}
		if (MadLevel.arguments == "13") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {

				transform.LookAt (target [0]);
			}
		}
		if (MadLevel.arguments == "14") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {

				transform.LookAt (target [0]);
			}
		}
		if (MadLevel.arguments == "15") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {

				transform.LookAt (target [0]);
			}
		}
		if (MadLevel.arguments == "16") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {

				transform.LookAt (target [0]);
			}
		}
		if (MadLevel.arguments == "17") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {

				transform.LookAt (target [0]);
			}
		}
		if (MadLevel.arguments == "18") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {

				transform.LookAt (target [0]);
			}
		}
		if (MadLevel.arguments == "19") {
			if (Parking.secPosVal == 0) {
				transform.LookAt (target [targetIndex]);

			}
			if (Parking.secPosVal == 1) {

				transform.LookAt (target [0]);
			}
		}
	}
	


}
