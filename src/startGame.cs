/*
 * START opens the difficulty panel. Easy, Medium and Hard store difficulty 1, 2 or 3 in
 * PlayerPrefs, then load scene index 1.
 */
using UnityEngine;

public class startGame : MonoBehaviour {
	public GameObject map;
	public GameObject DifficultyPanel;
	// Use this for initialization
	void Awake () {
	}

	void Start(){
	}

	// Update is called once per frame
	void Update () {
	}

	public void Easy(){
		PlayerPrefs.SetInt ("difficulty", 1);
		Application.LoadLevel(1);
	}
	public void Medium(){
		PlayerPrefs.SetInt ("difficulty", 2);
		Application.LoadLevel(1);
	}
	public void Hard(){
		PlayerPrefs.SetInt ("difficulty", 3);
		Application.LoadLevel(1);
	}
	public void START() {
		DifficultyPanel.SetActive (true);
	}
}
