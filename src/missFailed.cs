/*
 * Slides a panel upward after a 2-second wait. It uses unscaled time, so it moves while
 * Time.timeScale is 0. At anchored y 722 it hides and resets the timer and position.
 */
using UnityEngine;

public class missFailed : MonoBehaviour {
	public bool failed;
	private float timer;
	// Use this for initialization
	void Start () {
		timer = 2;
	}
	
	void OnEnable(){
		failed = true;
	}
	// Update is called once per frame
	void Update () {
		if (GetComponent<RectTransform> ().anchoredPosition.y >= 722) {
			failed = false;
			gameObject.SetActive (false);
			}
		if (failed == true) {
			gameObject.SetActive (true);
			if(timer <= 0){
				gameObject.transform.Translate (Vector3.down * 200 * -Time.unscaledDeltaTime);
			}else{
				timer -= Time.unscaledDeltaTime;
			}
		} else {
			timer = 2;
			GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 0);
				}
	}
}
