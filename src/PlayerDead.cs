using UnityEngine;

/// <summary>
/// Sits on each helicopter. A crash sets atack and shows the failure panel of the Parking on the same
/// helicopter; Parking then fills the failure score every frame while atack holds.
/// </summary>
public class PlayerDead : MonoBehaviour {
	public static bool atack;

	void OnCollisionEnter (Collision col) {
		atack = true;
		GetComponent<Parking> ().Pnl_Failure.SetActive (true);
	}
}
