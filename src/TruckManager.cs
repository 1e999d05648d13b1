/*
 * Runs the player's truck. Each frame it measures the distance driven on a mission, burns and
 * restores fuel and health, fines speeding inside a garage zone, and refreshes the HUD. Trigger
 * enters and exits show or hide the refuel, repair and stop prompts, and reaching the finish
 * city's mission taker pays out through MissionComplite. MissionSearch or MissionSet start a
 * mission through missionGiver, and dissmis abandons it. Upgrade spends GameManager's money using
 * the price tables, and OnEnable and SetVariables turn the stored levels into the
 * RCCCarControllerV2 steer angle, top speed and torque.
 */
using UnityEngine;
using UnityEngine.UI;

public class TruckManager : MonoBehaviour {
	public string nameTruck; //Truck name
	public Camera cam; // Active camera
	/// <summary>
	/// Indexed by the current lvlSpeed. Once the level reaches 7, the shop shows MAX and Upgrade
	/// refuses.
	/// </summary>
	private int[] speedPrice = new int[7] {300,480,790,1350,2400,4480,8780};
	/// <summary>
	/// Eight entries, so the level that indexes it tops out at 8.
	/// </summary>
	private int[] controlabillityPrice = new int[8] {250,390,630,1050,1830,3340,6390,12870};
	/// <summary>
	/// Indexed by lvlAcceleration. Power stops at level 5.
	/// </summary>
	private int[] powerPrice = new int[5] {200,300,480,790,1350};
	public GameObject[] trailers;
	public GameObject trailer;
	public GameObject[] inTrailer;
	public int startCity;
	public int finishCity;
	/// <summary>
	/// TextControler indexes slots 0 to 2 every frame, so this needs at least three entries.
	/// </summary>
	public MissionManager[] misManager = new MissionManager[3];
	public GameObject stopSignal;
	public Image fineFulles;
	public bool isRefuels;
	public bool isRepair;
	/// <summary>
	/// Blocks a second paid refuel or repair until the running one reaches its maximum and clears
	/// this flag.
	/// </summary>
	private bool iPressed;
	private Vector3 startPosition;
	/// <summary>
	/// Sum of per-frame steps since missionGiver; MissionComplite turns it into distance pay.
	/// </summary>
	private float coveredDistance;
	public GameObject btnRefuels;
	public GameObject btnRepair;
	public GameObject stop;
	public TruckInfo truckContainer;
	public	TextManager textConteiner;
	public ImageContainer imageConteiner;
	/// <summary>
	/// Garage entry resets this to 10, so a fine always waits 10 seconds of speeding.
	/// </summary>
	private float timer = 5; // Garage speeding fine countdown
	public GameObject[] lights;
	/// <summary>
	/// Cycles 0, 1, 2 in LightsController.
	/// </summary>
	private int lightId;
	public GameObject city_1;
	public GameObject city_2;
	public GameObject city_3;
	public GameObject gas;
	public GameObject brake;
	private CargoManager carg;
	private float fineTimer;
	private bool fineBool;
	/// <summary>
	/// Fraction of cargo kept, which multiplies the mission payout; 1 pays in full.
	/// </summary>
	private float cargoPartSaved = 1;
	public Transform[] misCube; // CUBES
	private float distToCube;
	public truckShopManager shop;
	private GameObject colledObj;

	void Awake(){
		distToCube = 1000000000;
	}

	void OnEnable(){
		// Every health level adds 20: startHealth 100 at level 3 gives 160.
		truckContainer.maxHealth = truckContainer.startHealth + 20 * GameManager.stats.lvlHealth;
		// A difficulty other than 1 to 3 leaves fuelMax at its previous value.
		switch (GameManager.difficulty) {
		case 1:
			truckContainer.fuelMax = truckContainer.startFuel + 20;
			break;
		case 2:
			truckContainer.fuelMax = truckContainer.startFuel;
			break;
		case 3:
			truckContainer.fuelMax = truckContainer.startFuel - 10;
			break;
		}
		// Each controllability level adds 5 to the truck's base steer angle.
		GetComponent<RCCCarControllerV2> ().steerAngle = truckContainer.controllabilyty + 5 * GameManager.stats.lvlFuel;
		GetComponent<RCCCarControllerV2> ().maxspeed = truckContainer.startSpeed + 5 * GameManager.stats.lvlSpeed;
		// startAcceleration 3 at level 2 gives 3*100 + 250*2 = 800; TextControler shows this
		// divided by 100 as Power.
		GetComponent<RCCCarControllerV2> ().engineTorque = truckContainer.startAcceleration * 100 + 250 * GameManager.stats.lvlAcceleration;
	}
	public  GControler GameManager;
	public GameObject  deathWindow;
	public Res_Car mySpawnPoint;
	/// <summary>
	/// Must be true for the zero-health branch to run, and that branch clears it, so the branch
	/// runs once.
	/// </summary>
	public bool once;

	// Update is called once per frame
	void Update () {
		if (truckContainer.missionTaked == true) {
			// Adds the straight-line step since the last frame. startPosition must be set by
			// missionGiver first, or the first step measures from a stale point.
			coveredDistance += Vector3.Distance( startPosition ,gameObject.transform.position);
			startPosition = gameObject.transform.position;
			// The shop stays locked while a mission is active.
			imageConteiner.btnShop.interactable = false;
			imageConteiner.btnShop2.interactable = false;
		} else {
			imageConteiner.btnShop.interactable = true;
			imageConteiner.btnShop2.interactable = true;
		}
		GameManager.idTruck = truckContainer.idTruck;
		if (truckContainer.fuelCurrent > 0 && GetComponent<RCCCarControllerV2>().speed > 1) {
			if (!isRefuels || !isRepair) {
				// Dropping deltaTime/12 per frame burns one unit of fuel per 12 seconds of
				// driving.
				truckContainer.fuelCurrent -= Time.deltaTime / 12;
			}
		}
		// Pedal inputs are zeroed and time is frozen with timeScale 0. Update keeps running, so
		// the guard is what stops this repeating.
		if (truckContainer.currentHealth <= 0 && once) {
			gas.GetComponent<RCCUIController>().input = 0;
			brake.GetComponent<RCCUIController>().input = 0;
			GBNHZshow.instance.ShowNow();
			deathWindow.SetActive (true);
			GetComponent<RCCCarControllerV2>().steeringWheelTexture = null;
			Time.timeScale = 0;
			once = false;

		}

		// There is no guard here, so this repeats every frame while the tank stays empty.
		if (truckContainer.fuelCurrent <= 0) {
			gas.GetComponent<RCCUIController>().input = 0;
			brake.GetComponent<RCCUIController>().input = 0;
			deathWindow.SetActive (true);
			Time.timeScale = 0;
		}

		if (isRefuels == true) {
			gas.GetComponent<RCCUIController>().input = 0;
			brake.GetComponent<RCCUIController>().input = 0;
			// Six fuel per second with the pedals held at zero: 40 of 100 left refills in 10
			// seconds.
			truckContainer.fuelCurrent += Time.deltaTime * 6;
			imageConteiner.fuelBar.GetComponent<flashBar>().needFlash = true;
			if (truckContainer.fuelCurrent >= truckContainer.fuelMax) {
				isRefuels = false;
				btnRefuels.SetActive (false);
				imageConteiner.fuelBar.GetComponent<flashBar>().needFlash = false;
				iPressed = false;
			}
		}


		if (isRepair == true) {
			gas.GetComponent<RCCUIController>().input = 0;
			brake.GetComponent<RCCUIController>().input = 0;
			// Ten health per second until maxHealth, with the health bar flashing.
			truckContainer.currentHealth += Time.deltaTime * 10;
			imageConteiner.healthBar.GetComponent<flashBar>().needFlash = true;
			if (truckContainer.currentHealth >= truckContainer.maxHealth) {
				isRepair = false;
				btnRepair.SetActive (false);
				imageConteiner.healthBar.GetComponent<flashBar>().needFlash = false;
				iPressed = false;
			}
		}
		if (fineBool) {
			// The fill rises as the timer drops: timer 10 gives 0, timer 4 gives 0.6.
			fineFulles.fillAmount = (timer/10)*-1 + 1;
			if(GetComponent<RCCCarControllerV2>().speed >= 61){
				timer -= Time.deltaTime;
				stopSignal.GetComponent<flashBar>().needFlash= true;
				// At speed 61 or above, each countdown to zero charges 500 and restarts at 10.
				// Slowing below 61 resets it without a charge.
				if (timer <= 0) {
					timer = 10;
					GameManager.money -= 500;
					GameManager.TextShow("Money penalty: \n 500",Color.red);
				}
			}else{
				stopSignal.GetComponent<flashBar>().needFlash= false;
				timer = 10;
			}
		}

	// Runs after the state changes above, so the HUD shows this frame's values.
	TextControler ();
		ImageControler ();
	}


	void OnTriggerEnter(Collider coll){
		if (coll.CompareTag ("garage")) {
			stopSignal.SetActive (true);
			fineBool = true;
			timer = 10;
		}
		if (coll.CompareTag ("fuel")) {
			// Prompts appear only when there is something to restore.
			if(truckContainer.fuelCurrent < truckContainer.fuelMax){
			btnRefuels.SetActive(true);
			stop.SetActive(true);
			}
		} 

		if (coll.CompareTag ("repair")) {
			if(truckContainer.currentHealth < truckContainer.maxHealth){
				btnRepair.SetActive(true);
				stop.SetActive(true);
			}
		}

		if (coll.CompareTag ("missionTaker")) {
			// Pays only if a mission is active and this city's CityInfo id equals finishCity. The
			// giver then hides its cargo models and itself.
			if(truckContainer.missionTaked && finishCity == coll.gameObject.GetComponent<CityInfo>().cityId){
				MissionComplite();
				coll.GetComponent<missionGiverCargo>().Invis();
			}
		}
	}

	void OnTriggerExit(Collider coll){
		if (coll.CompareTag ("garage")) {
			stopSignal.SetActive (false);
			fineBool = false;
			timer = 10;
		}

		// Leaving only hides the prompts; a refuel or repair already paid for keeps running.
		if (coll.CompareTag ("fuel")) {
			btnRefuels.SetActive(false);
			stop.SetActive(false);
		} 
		if (coll.CompareTag ("repair")) {
			btnRepair.SetActive(false);
			stop.SetActive(false);
		} 
	}
	void OnCollisionEnter(Collision coll){
		if (coll.gameObject.tag != "CargoElement") {
			// Anything not tagged CargoElement costs impact speed / 8 health, so a 40 hit costs 5.
			// Both pedal inputs are cut by impact speed / 200, which is 0.2 for the same hit.
			truckContainer.currentHealth -= coll.relativeVelocity.magnitude/8;
		}
		if (gas.GetComponent<RCCUIController> ().input > 0) {
			gas.GetComponent<RCCUIController> ().input -= coll.relativeVelocity.magnitude/200;
		}
		if (brake.GetComponent<RCCUIController> ().input > 0) {
			brake.GetComponent<RCCUIController> ().input -= coll.relativeVelocity.magnitude/200;
		}
	}
	/// <summary>
	/// Shows the chosen slot's cargo and pay, including any trailer bonus.
	/// </summary>
	void TextMission(int id){
		textConteiner.missionText.text = "Cargo: " + misManager [id].nameMission;
		Debug.Log (misManager [id].nameMission);
		Debug.Log (misManager [id].moneyForMission.ToString());
		// trailerBonus keeps the 50 bonus from the last completed mission with an inner trailer.
		textConteiner.moneyForMissionText.text = "Money:  " + (misManager[id].moneyForMission + trailerBonus).ToString();
	}
		/// <summary>
		/// The upgrade price texts read MAX once a level reaches its table length, or 10 for
		/// health.
		/// </summary>
		void TextControler(){
		for (int i = 0; i < 3; i++) {
			misManager [i].nameMissionTEXT.text = "Cargo: " + misManager [i].nameMission;
			misManager [i].moneyForMissionTEXT.text = "Salary: " + misManager [i].moneyForMission.ToString ();
			misManager [i].xpForMissionTEXT.text = "Experience: " + misManager [i].xpForMission.ToString ();
		}
		if(GameManager.stats.lvlHealth< 10){
			// Uses the same formula as Upgrade: at level 3 the next health upgrade costs 2000.
			textConteiner.countHealth.text = (500 + 500*GameManager.stats.lvlHealth).ToString();
		}else{
			textConteiner.countHealth.text = "MAX";
		}

		if(GameManager.stats.lvlFuel< controlabillityPrice.Length){
			// The lvlFuel stat prices from the controllability table and is capped at its
			// length.
			textConteiner.countFuel.text = controlabillityPrice[GameManager.stats.lvlFuel].ToString();
		}else{
			textConteiner.countFuel.text = "MAX";
		}
		if(GameManager.stats.lvlSpeed< speedPrice.Length){
			textConteiner.countSpeed.text = speedPrice[GameManager.stats.lvlSpeed].ToString();
		}else{
			textConteiner.countSpeed.text = "MAX";
		}
		if(GameManager.stats.lvlAcceleration< powerPrice.Length){
			textConteiner.countAccel.text = powerPrice[GameManager.stats.lvlAcceleration].ToString();
		}else{
			textConteiner.countAccel.text = "MAX";
		}

		textConteiner.infoHealth.text = "Health: " + truckContainer.maxHealth.ToString();
		// Shows the lvlFuel level itself, not the steer angle.
		textConteiner.infoFuel.text = "Сontrollability: " + GameManager.stats.lvlFuel.ToString();
		textConteiner.infoSpeed.text = "Max Speed: " + GetComponent<RCCCarControllerV2> ().maxspeed.ToString();
		textConteiner.infoAccel.text = "Power: " + (GetComponent<RCCCarControllerV2> ().engineTorque/100).ToString();
		textConteiner.levelText.text = truckContainer.level.ToString ();
		textConteiner.moneyCurrentText.text = GameManager.money.ToString ();
	}
	/// <summary>
	/// These divide in float, so a zero maximum yields infinity or NaN rather than an exception.
	/// </summary>
	void ImageControler(){
		imageConteiner.healthBar.fillAmount = truckContainer.currentHealth / truckContainer.maxHealth;
		imageConteiner.fuelBar.fillAmount = truckContainer.fuelCurrent /truckContainer.fuelMax;
		imageConteiner.xpBar.fillAmount = truckContainer.xpCurrent / truckContainer.xpMax;
	}
	/// <summary>
	/// Only MissionComplite assigns it, to 50.
	/// </summary>
	private int trailerBonus;
	/// <summary>
	/// Refills fuel and health, pays every taken slot, then hides all trailers and mission cubes
	/// and shows the report.
	/// </summary>
	void MissionComplite(){
		string report = string.Empty;
		GBNHZshow.instance.ShowNow();
		truckContainer.fuelCurrent = truckContainer.fuelMax;
		truckContainer.currentHealth = truckContainer.maxHealth;
		for (int i = 0; i < misManager.Length; i++) {
			if (misManager [i].misTaked == true) {
				// Later active entries overwrite earlier ones. For a trailer at 0.8 and an inner
				// trailer at 0.6 the result is (0.8 + 0.6) / 2 = 0.7. With no active trailer, the
				// previous value stays.
				for(int a = 0; a < trailers.Length;a++){
					if (trailers[a].activeSelf){
					cargoPartSaved = trailers[a].GetComponent<CargoController>().cargoPartSaved;
					}
					if (inTrailer[a].activeInHierarchy){
					cargoPartSaved += inTrailer[a].GetComponent<CargoController>().cargoPartSaved;
					cargoPartSaved /= 2;
					trailerBonus = 50;
					}
				}



				// Distance pays 5 per whole 21 units, so 430 units pays 100; the sum is then
				// scaled by cargoPartSaved.
				GameManager.money += (int)((misManager [i].moneyForMission + trailerBonus + (int)(coveredDistance / 21)*5) * cargoPartSaved);
				// For pay 300, bonus 50, 430 units and 0.7 saved, the report shows 350, 100, a
				// penalty near 30% and a total of 315.
				report = "MISSION COMPLETE \nMoney for cargo:  " + (misManager [i].moneyForMission+trailerBonus).ToString() +
					"\n Money for distance:  " + ((int)(coveredDistance / 21)*5).ToString()
					+ "\n Penalty:  " + (((1 - cargoPartSaved)*100).ToString() + "%" +
					"\n Total:  " + ((int)((misManager [i].moneyForMission + trailerBonus + (int)(coveredDistance / 21)*5) * cargoPartSaved)).ToString()) ;
				truckContainer.movedCargo ++;
				TextMission (i);
				truckContainer.missionTaked = false;
					misManager [i].misTaked = false;
			}
			// Clears every slot afterward, taken or not.
			misManager [i].misTaked = false;

		}
		foreach (GameObject tr in trailers) {
			tr.SetActive(false);
		}
		foreach (GameObject trr in inTrailer) {
			trr.SetActive(false);
		}
		foreach (Transform t in misCube) {
			t.gameObject.SetActive(false);
		}
		GameManager.WinTextShow (report, Color.green);
	}
		/// <summary>
		/// mission indexes trailers and inTrailer as well as misManager, so each slot needs a
		/// matching trailer pair. Zeroing the velocities keeps the trailers from carrying motion
		/// over, and resetting startPosition starts the distance count here.
		/// </summary>
		public void missionGiver(int mission, int city){
		misManager[mission].misTaked = true;
		truckContainer.misId = mission;
		misManager [mission].locationId = city;
		trailers [mission].SetActive (true);
		if (trailers[mission].GetComponent<Rigidbody>() != null) {
			trailers[mission].GetComponent<Rigidbody>().velocity *= 0;
		}
		gameObject.GetComponent<Rigidbody> ().velocity *= 0;
			inTrailer[mission].SetActive (true);
		if (inTrailer[mission].GetComponent<Rigidbody>() != null) {
			inTrailer[mission].GetComponent<Rigidbody>().velocity *= 0;
		}
		truckContainer.missionTaked = true;
		startPosition = gameObject.transform.position;
		coveredDistance = 0;
		Debug.Log (mission);
	}
	/// <summary>
	/// Unlike OnEnable, this ignores difficulty (fuelMax is startFuel) and refills health and fuel.
	/// </summary>
	public void SetVariables(){
		truckContainer.maxHealth = truckContainer.startHealth + 20*GameManager.stats.lvlHealth;
		truckContainer.currentHealth = truckContainer.maxHealth ;
		truckContainer.fuelMax = truckContainer.startFuel;
		truckContainer.fuelCurrent = truckContainer.fuelMax;
		GetComponent<RCCCarControllerV2> ().steerAngle = truckContainer.controllabilyty + 5 * GameManager.stats.lvlFuel;
		GetComponent<RCCCarControllerV2> ().maxspeed =  truckContainer.startSpeed + 5 * GameManager.stats.lvlSpeed;
		GetComponent<RCCCarControllerV2> ().engineTorque = truckContainer.startAcceleration * 100  + 250 * GameManager.stats.lvlAcceleration;

	}

	/// <summary>
	/// Abandons the mission: hides all trailers and cubes and clears every slot and the mission
	/// flag, with no payout.
	/// </summary>
	public void dissmis(){
		foreach (GameObject tr in trailers) {
			tr.SetActive(false);
		}
		foreach (GameObject trr in inTrailer) {
			trr.SetActive(false);
		}
	for (int i = 0; i < misManager.Length; i++) {
				misManager [i].misTaked = false;
		}
		foreach (Transform t in misCube) {
			t.gameObject.SetActive(false);
		}
		truckContainer.misId = 0;
		truckContainer.missionTaked = false;
	}

	/// <summary>
	/// true buys a refuel for 1000 and false a repair for 1500. Nothing happens without enough
	/// money or while one is already running.
	/// </summary>
	public void ReSpawn(bool fuel){
		if (fuel == true) {
				if(iPressed == false){
					if(GameManager.money >= 1000){
					GameManager.money -= 1000;
					isRefuels = true;
					iPressed = true;
				}
				}
			}else{
				if(iPressed == false){
					if(GameManager.money >= 1500){
					GameManager.money -= 1500;
					isRepair = true;
					iPressed = true;
				}
				}
					}
		}
	/// <summary>
	/// i picks the stat: 1 health, 2 lvlFuel, 3 speed, 4 power. Each branch checks the cap and
	/// money, charges, raises the level, saves, and updates plp bar i-1; any other value does
	/// nothing.
	/// </summary>
	public void Upgrade(int i){
				if (i == 1) {
			if(GameManager.money >= 500 + 500*GameManager.stats.lvlHealth){
			if(GameManager.stats.lvlHealth< 10){
			GameManager.money -= 500 + 500*GameManager.stats.lvlHealth;
			GameManager.stats.lvlHealth ++;
			truckContainer.maxHealth = truckContainer.startHealth + 20*GameManager.stats.lvlHealth;
			truckContainer.currentHealth = truckContainer.maxHealth;
			GameManager.SavePlayerPrefs();
			truckContainer.plp[0].lvlSusla = GameManager.stats.lvlHealth;
			}
			}
		}
		// The new lvlFuel reaches steerAngle only when OnEnable or SetVariables next runs.
		if (i == 2){ 
			if(GameManager.stats.lvlFuel< controlabillityPrice.Length){
				if(GameManager.money >= controlabillityPrice[GameManager.stats.lvlFuel]){
			GameManager.money -= controlabillityPrice[GameManager.stats.lvlFuel];
			GameManager.stats.lvlFuel ++;
			GameManager.SavePlayerPrefs();
					truckContainer.plp[1].lvlSusla = GameManager.stats.lvlFuel;
				}
			}
		}
		if (i == 3) {
			if(GameManager.stats.lvlSpeed< speedPrice.Length){
				if(GameManager.money >= speedPrice[GameManager.stats.lvlSpeed]){
			GameManager.money -= speedPrice[GameManager.stats.lvlSpeed];
			GameManager.stats.lvlSpeed ++;
						GetComponent<RCCCarControllerV2> ().maxspeed =  truckContainer.startSpeed + 5*GameManager.stats.lvlSpeed;
			GameManager.SavePlayerPrefs();
					truckContainer.plp[2].lvlSusla = GameManager.stats.lvlSpeed;
				}
			}
		}

		if (i == 4) {
			if(GameManager.stats.lvlAcceleration< powerPrice.Length){
				if(GameManager.money >= powerPrice[GameManager.stats.lvlAcceleration]){
			GameManager.money -= powerPrice[GameManager.stats.lvlAcceleration];
			GameManager.stats.lvlAcceleration ++;
						GetComponent<RCCCarControllerV2> ().engineTorque = truckContainer.startAcceleration * 100 + 250 * GameManager.stats.lvlAcceleration;
			GameManager.SavePlayerPrefs();
					truckContainer.plp[3].lvlSusla = GameManager.stats.lvlAcceleration;
				}
			}
		}
		}
		
	/// <summary>
	/// Steps through lights 0, 1, 2, 0, so lights needs at least three entries.
	/// </summary>
	public void LightsController(){
		foreach (GameObject g in lights) {
			g.SetActive (false);
		}
		lightId += 1;
		if (lightId > 2) {
			lightId = 0;
		}
		lights [lightId].SetActive (true);
	}
	public void MissionSearch(int id){
		dissmis ();
		foreach (Transform t in misCube) {
			t.gameObject.SetActive(false);
		}

		// Picks one random mission cube and shows its cargo model id.
		int rnd = Random.Range (0, misCube.Length);

		misCube [rnd].gameObject.SetActive (true);
		misCube [rnd].GetComponent<missionGiverCargo> ().cargos [id].SetActive (true);
		TextMission (id);
	}
	public void MissionSet(int cargoNumber){
		// Draws city 1 or 2 until it differs from startCity; if startCity is neither, the first
		// draw stands.
		do {
			int p = Random.Range (0, 2);
				switch (p) {
				case 0:
					finishCity = 1;
					break;
				case 1:
					finishCity = 2;
					break;
			}
		} while(finishCity == startCity);
		truckContainer.fuelCurrent = truckContainer.fuelMax;
		truckContainer.currentHealth = truckContainer.maxHealth;
			missionGiver (cargoNumber, finishCity);
		// City 1 maps to cube 0, city 2 to cube 1.
		misCube [finishCity-1].gameObject.SetActive (true);

	}

	/// <summary>
	/// Per-slot data plus the UI texts TextControler writes. As a struct, it is changed through
	/// misManager[i] so that writes land in the array.
	/// </summary>
	[System.Serializable]
	public struct MissionManager{
		public bool misTaked;
		public int locationId;
		public string nameMission;
		public int moneyForMission;
		public int xpForMission;
		public int id;
		public Text nameMissionTEXT;
		public Text moneyForMissionTEXT;
		public Text xpForMissionTEXT;
	}
	[System.Serializable]
	public struct TextManager{
		public Text missionText;
		public Text moneyForMissionText;
		public Text xpForMissionText;
		public Text truckNameText;
		public Text levelText;
		public Text moneyCurrentText;
		public Text countHealth;
		public Text countFuel;
		public Text countSpeed;
		public Text countAccel;
		public Text infoHealth;
		public Text infoFuel;
		public Text infoSpeed;
		public Text infoAccel;
	}
	[System.Serializable]
	public struct TruckInfo{

		public int misId;
		public int startAcceleration;
		public int startSpeed;
		public int startHealth;
		public int startFuel;
		public int level;
		public int xpMax;
		public float xpCurrent;
		public int maxHealth;
		public float currentHealth;
		public int fuelMax;
		public float fuelCurrent;
		public int controllabilyty;
		public int idTruck;
		public int movedCargo;
		public bool missionTaked;
		public UpgradeLevelBar[] plp;
	}

	[System.Serializable]
	public struct ImageContainer{
		public Image healthBar;
		public Image cargoHealthBar;
		public Image fuelBar;
		public Image xpBar;
		public Button btnMiss;
		public Button btnShop;
		public Button btnShop2;
	}
}
