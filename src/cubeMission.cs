using UnityEngine;

/// <summary>
/// Empty component; its only use is as a type on scene objects.
/// </summary>
public class cubeMission : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
