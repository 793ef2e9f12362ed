/*
 * Flies the object from two input axes. Mouse Y changes forward speed and also moves the object up
 * or down. Mouse X adjusts tur, the factor that scales that vertical step, and turns the object.
 * Forward motion stops while Cage.pick or Cage.drop is set.
 */
using UnityEngine;

public class move : MonoBehaviour {
	public float turn;
	public float tur;
	public float maxtur;
	public float mintur;
	public float speed;
	public float acceleration;
	public float acceleration2;
	public float crashforce;
	public GameObject Audio;
	public GameObject Audio_A;
	public GameObject Audio_Crash;
	public GameObject Audio_Warning;
	public GameObject CS;
	public GameObject rotor;
	public GameObject rotor2;
	public GameObject on_off_rotate;
	public float maxspeed=1;
	public float minspeed=-0.25f;
	public GameObject Camera;
	public float mass = 5;
	public float angularDrag = 0.5f;



	private  float yaw;
	private float y;
	private static float gameover=0;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		
		speed += CFInput.GetAxis("Mouse Y")*acceleration*Time.deltaTime;
		// Speed stays between minspeed and maxspeed; with the defaults it runs from -0.25
		// (reverse) to 1.
		if (speed>maxspeed) {
			speed = maxspeed;
		} else if (speed<minspeed) {
			speed = minspeed;
		}

		if (!Cage.pick && !Cage.drop) {
			transform.Translate( 0, 0, speed*Time.deltaTime);
		}

		y = CFInput.GetAxis("Mouse Y")*tur*Time.deltaTime;

			transform.Translate (0, y, 0*Time.deltaTime);

		
		tur += CFInput.GetAxis("Mouse X")*acceleration2*Time.deltaTime;
		if (tur>maxtur) {
			tur=maxtur;
		} else if (tur<mintur) {
			tur=mintur;
		}



		yaw = CFInput.GetAxis("Mouse X")*Time.deltaTime*turn;


			transform.Rotate (0, yaw, 0);
		
		// Pitch rises with speed: a speed of 1 gives 0.5 + 1 × 0.01 = 0.51.
		GetComponent<AudioSource>().pitch = 0.5f + Mathf.Abs(speed)* 0.01f; 

		// The body's velocity is overwritten every frame with the vertical step alone, so no other
		// velocity carries over between frames.
		GetComponent<Rigidbody>().velocity = new Vector3 (0f, y, 0f); 

		// The yaw is applied twice per frame, so the effective turn rate is double yaw.
		transform.Rotate (0,yaw, 0);


	}
}
