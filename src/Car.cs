using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Traffic bot: drives from waypoint to waypoint and leaves once it is farther than the spawner's
/// maxDistanse from the player's truck.
/// </summary>
public class Car : MonoBehaviour {
	public Transform pustWP; // Waypoint passed
	public Transform currentWP; // Waypoint ahead
	public spawnbotonwp spawner;
	public NavMeshAgent agent;

	void Awake () {
		agent = GetComponent<NavMeshAgent> ();
	}

	void Update () {
		agent.SetDestination (currentWP.position);
		if (Vector3.Distance (transform.position, currentWP.position) < 1) {
			pustWP = currentWP;
			List<Transform> next = pustWP.GetComponent<WP> ().next_wps;
			currentWP = next [Random.Range (0, next.Count)];
		}
		if (Vector3.Distance (transform.position, spawner.car.transform.position) > spawner.maxDistanse) {
			spawner.currentCountBot--;
			Destroy (gameObject);
		}
	}
}
