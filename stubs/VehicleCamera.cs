// Stand-in for the vehicle package's follow camera: a behaviour that scripts enable and disable;
// nothing is rendered here.
using UnityEngine;

public class VehicleCamera : MonoBehaviour { }
