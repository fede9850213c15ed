using UnityEngine;

/// <summary>
/// Sits on the bus and tells CustomController when the bus reaches the pick-up target or the
/// destination.
/// </summary>
public class CollisionController : MonoBehaviour {
	/// <summary>
	/// Set when the bus enters the current stop, so the stop counts once; SetPickPotion clears it.
	/// </summary>
	public static bool isTriger;

	void OnTriggerEnter(Collider other){
		if(other.tag=="PickTarget" && !isTriger)
		{
			isTriger=true;
			CustomController.isPickPoint=true;
			CustomController.isUpdatePassengers=true;
		}
		else if(other.tag=="DestinationTarget")
		{
			CustomController.isTargetPoint=true;
		}
	}
}
