using UnityEngine;

/// <summary>
/// Tracks the share of a trailer's cargo pieces (child colliders tagged CargoElement) still aboard.
/// </summary>
public class CargoController : MonoBehaviour {
	public float cargoPartSaved;
	private int pieces;
	private int aboard;

	// A trailer is loaded afresh each time it is enabled.
	void OnEnable () {
		pieces = 0;
		foreach (Collider piece in GetComponentsInChildren<Collider> ()) {
			if (piece.CompareTag ("CargoElement")) {
				pieces++;
			}
		}
		aboard = pieces;
		cargoPartSaved = 1;
	}

	// A piece leaving the trailer's trigger has fallen off.
	void OnTriggerExit (Collider coll) {
		if (coll.CompareTag ("CargoElement")) {
			aboard--;
			cargoPartSaved = (float)aboard / pieces;
		}
	}

	void OnTriggerEnter (Collider coll) {
		if (coll.CompareTag ("CargoElement")) {
			aboard++;
			cargoPartSaved = (float)aboard / pieces;
		}
	}
}
