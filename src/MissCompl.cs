/*
 * Animates a mission-complete banner. Once enabled, it waits, then moves upward at 200 units per
 * second of scaled time. When its anchored y reaches 722, it hides itself, saves through Gcontrol
 * and snaps back to the origin.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissCompl : MonoBehaviour {
	public bool failed;
	private float timer;
	public GControler Gcontrol;
	// Use this for initialization
	void Start () {
		timer = 7;
	}

	void OnEnable(){
		failed = true;
	}

	// Update is called once per frame
	void Update () {
		if (GetComponent<RectTransform> ().anchoredPosition.y >= 722) {
				failed = false;
				gameObject.SetActive (false);
			Gcontrol.SavePlayerPrefs();
			}
		if (failed == true) {
			gameObject.SetActive (true);
			if(timer <= 0){
			gameObject.transform.Translate (Vector3.down * 200 * -Time.deltaTime);
			}else{
				timer -= Time.deltaTime;
			}
		} else {
			// Later showings wait 2 seconds instead of the 7 set in Start.
			timer = 2;
			GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 0);
				}
	}
	}
