using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Disables the image and button on start, leaving the object active.
/// </summary>
public class hideme : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Image> ().enabled  = false;
		GetComponent<Button> ().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
