/*
 * Cycles the RCCCarCamera through three presets of height, height offset and distance, wrapping
 * from 2 back to 0.
 */
using UnityEngine;

public class camChanger : MonoBehaviour {
	public int idCam;
	// Use this for initialization
	void Start () {
		// Two calls move idCam on by two from its serialized value, so 0 starts on preset 2, the
		// closest one.
		CamChange ();
		CamChange ();
	}
	public void CamChange(){
		++idCam;
		if (idCam > 2) {
			idCam = 0;
		}
		if (idCam == 0) {
			GetComponent<RCCCarCamera>().height = 12;
			GetComponent<RCCCarCamera>().heightOffset = 6;
			GetComponent<RCCCarCamera>().distance = 20;
		} else {
		if (idCam == 1) {
			GetComponent<RCCCarCamera>().height = 32;
			GetComponent<RCCCarCamera>().heightOffset = 6;
			GetComponent<RCCCarCamera>().distance = 9;
				} else {
						if (idCam == 2) {
								GetComponent<RCCCarCamera>().height = 10;
								GetComponent<RCCCarCamera>().heightOffset = 8;
								GetComponent<RCCCarCamera>().distance = 5;
						}
				}
		}
	}
}
