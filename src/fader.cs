using UnityEngine;
using UnityEngine.UI;
public class fader : MonoBehaviour {
	public bool damage;
	private float fadeTime;
	private Image thisImage;
	// Use this for initialization
	void Start () {
		thisImage = GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (damage == true) {
			fadeTime -= Time.deltaTime;
			if(fadeTime <= 0){
				damage = false;
			}
			// The blend factor climbs from 0 toward 1 over the second, fading the image to clear
			// red.
			thisImage.color = Color.Lerp(thisImage.color,new Color(1,0,0,0),(fadeTime*-1)+1);
		}
	}
	public void damageShow(){
		// Each call restarts a one second fade.
		fadeTime = 1;
		damage = true;
	}
}
