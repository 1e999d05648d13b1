/*
 * Counts timer down, clearing the current truck's steering wheel texture meanwhile. At zero it
 * restores GControler's steer texture and deactivates itself.
 */
using UnityEngine;

public class loadingTimer : MonoBehaviour {
	public float timer;
public GControler gc;
	// Use this for initialization
	void Start () {
	gc = GameObject.Find ("GameControler").GetComponent<GControler>();
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if (timer <= 0) {
			gc.truckChanger[gc.idTruck].GetComponent<RCCCarControllerV2>().steeringWheelTexture = gc.steer;
			gameObject.SetActive(false);
		}else{
			gc.truckChanger[gc.idTruck].GetComponent<RCCCarControllerV2>().steeringWheelTexture = null;
		}
	}
}
