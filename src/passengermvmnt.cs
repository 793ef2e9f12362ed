/*
 * Moves a passenger between the helicopter and two targets. It walks toward target while
 * Cage.pickpatient holds and toward target1 once Cage.end is set, with helicopter controls off in
 * both cases. Touching the Player hands control back and sets manreceive, which Cage.Update
 * consumes.
 */
using UnityEngine;
using System.Collections;

public class passengermvmnt : MonoBehaviour {

	public static int passdrop;
	public static int manreceive=0;
	public Transform target;
	public Transform target1;



	public float speed;
	public Animator anim;
	public GameObject helicoptercontrol;


	private bool walking;
	private bool no;


	// Use this for initialization
	void Start () {
		walking = false;
		anim = GetComponent <Animator> ();
		passdrop = 0;
		manreceive=0;
		helicoptercontrol.SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (Cage.pickpatient);

		// While pickpatient holds, the passenger walks toward target at speed units per second, and
		// helicopter controls are off.
		if (Cage.pickpatient) {
			walking = true;
			helicoptercontrol.SetActive (false);
			transform.LookAt (target);
			transform.position = Vector3.MoveTowards (transform.position, target.position, speed * Time.deltaTime);
		}
		if (Cage.end) {
			// Clearing Cage.drop lets move resume its forward translation.
			Cage.drop = false;
			walking = true;
			helicoptercontrol.SetActive (false);
			transform.LookAt (target1);
			transform.position = Vector3.MoveTowards (transform.position, target1.position, speed * Time.deltaTime);
		}
	}
	
    void FixedUpdate(){
		
		// The Animator's "Walk" bool mirrors walking on each physics step.
		anim.SetBool ("Walk", walking);
	
		
		
	}
	IEnumerator OnTriggerEnter(Collider col){
		// Taxi.park is reset on contact with any collider, before the tag checks.
		Taxi.park = 0;
		if (col.gameObject.tag == "Player") {
			Debug.Log ("abc");
			manreceive=1;
			helicoptercontrol.SetActive (true);
			// Clearing pickpatient stops the walk toward target in Update.
			Cage.pickpatient = false;
			yield return new WaitForSeconds (0.5f);
		}
		if (col.gameObject.tag == "droptarget") {
			passdrop = 1;
		}
	}




	
}
