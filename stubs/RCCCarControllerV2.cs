// Stand-in for the vehicle controller that drives the bus (not the real one): it keeps the control
// flags and its enabled switch, and drives nothing.
using UnityEngine;

/// <summary>
/// The bus's vehicle controller: which controls the player uses.
/// </summary>
public class RCCCarControllerV2 : MonoBehaviour {
	public bool mobileController;
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
}
