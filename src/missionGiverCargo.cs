using UnityEngine;

public class missionGiverCargo : MonoBehaviour {
	public GameObject[] cargos;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Hides every cargo model and then the giver itself.
	/// </summary>
	public void Invis(){
		foreach (GameObject cargo in cargos) {
			cargo.SetActive(false);
		}
		gameObject.SetActive (false);
	}
}
