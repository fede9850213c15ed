using UnityEngine;

/// <summary>
/// Walks an attached character toward DropTarget at 2 units per second, facing it.
/// </summary>
public class DropPassengers : MonoBehaviour {
	public Transform DropTarget;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.GetComponent<Animator> ().Play ("walking");
		gameObject.transform.LookAt (DropTarget);
		transform.position = Vector3.MoveTowards (transform.position, DropTarget.position, 2 * Time.deltaTime);
	}
}
