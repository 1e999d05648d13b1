/*
 * Pulses its Image between its starting color and colorFlash while needFlash is set, taking 0.6
 * seconds each way. After needFlash clears, it restores the starting color once.
 */
using UnityEngine;
using UnityEngine.UI;

public class flashBar : MonoBehaviour {
	private Image thisIm;
	public bool needFlash;
	private float timer;
	private bool up;
	private Color startColor;
	private bool flashed;
	public Color colorFlash;
	// Use this for initialization
	void Start () {
		thisIm = GetComponent<Image> ();
		timer = 0;
		startColor = thisIm.color;
	}
	
	// Update is called once per frame
	void Update () {
		if (needFlash) {
			flashed = true;
			if (up) {
				timer += Time.deltaTime;
				thisIm.color = Color.Lerp(startColor,colorFlash,timer/0.6f);
				if (timer >= 0.6f){
					up = false;
				}
			}else{
				// With up false at start, the first frame drops the timer below 0 and flips to
				// rising; Lerp clamps the negative ratio.
				timer -= Time.deltaTime;
				thisIm.color = Color.Lerp(startColor,colorFlash,timer/0.6f);
				if (timer <= 0){
					up = true;
				}
			}
				
		} else {
			if(flashed){
				thisIm.color = startColor;
				flashed = false;
			}
		}
	}
}
