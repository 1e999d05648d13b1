/*
 * Runs a truck-driving scene. Awake spawns the map and loads saved progress from PlayerPrefs. It
 * changes cargo physics to suit the saved difficulty and puts the saved truck at its stored pose.
 * truckChanger holds the trucks, and idTruck selects the active one. Most methods forward to that
 * truck's TruckManager or RCCCarControllerV2. ChangeTruck leaves only the selected truck active
 * and points the camera, traffic spawner and shop at it. buyCar carries a taken mission over to
 * the new truck. SavePlayerPrefs writes the keys that LoadPlayerPrefs reads, so key names must
 * match between the two.
 */
using UnityEngine;
using UnityEngine.UI;

public class GControler : MonoBehaviour
{

	/// <summary>
	/// Steering-wheel texture that PauseUnpause gives back to the active truck when the game runs;
	/// it is removed while paused.
	/// </summary>
	public Texture2D steer;

	/// <summary>
	/// Read from the "difficulty" key. 1 removes cargo Rigidbodies. 2 and 3 swap cargo collider
	/// materials for the medium or hard set. Any other value, including 0 when no key exists,
	/// leaves the cargo as it is.
	/// </summary>
	public int difficulty;

	/// <summary>
	/// 1 once the trailer is owned. At load this makes shop entry 5 free and shows the trailer on
	/// every truck.
	/// </summary>
	public int trailerIs;

	private bool isPlay;
	/// <summary>
	/// Every truck in the scene. An index here is both idTruck and the shop index trShop.i. The
	/// difficulty loops touch entries 0 to 2, so at least three trucks are required.
	/// </summary>
	public GameObject[] truckChanger;
	public RCCCarCamera trCam;
	/// <summary>
	/// Index of the active truck. LoadPlayerPrefs replaces it with the saved value when one exists.
	/// </summary>
	public int idTruck = 0;

	public truckShopManager trShop;
	public int money;
	public TruckManager manag;

	/// <summary>
	/// Highest shop index owned. At load, entries 0..boughtTruck are set free; for example, 2 frees
	/// entries 0, 1 and 2.
	/// </summary>
	public int boughtTruck;

	public struct PositionLoc
	{
		public Vector3 posTruck;
		public Vector3 rotTruck;
	}

	public PositionLoc posContainer;
	
	/// <summary>
	/// Upgrade levels saved under the lvl* keys. At load they are copied into the matching
	/// UpgradeLevelBar's lvlSusla.
	/// </summary>
	[System.Serializable]
	public struct lvlsStats
	{
		public int lvlHealth;
		public int lvlFuel;
		public int lvlSpeed;
		public int lvlAcceleration;
	}
	public lvlsStats stats;
	public UpgradeLevelBar hp;
	public UpgradeLevelBar fu;
	public UpgradeLevelBar sp;
	public UpgradeLevelBar ac;
	public UpgradeLevelBar co;
	public GameObject plane;
	/// <summary>
	/// Index 0, 1 and 2 of each set goes to the colliders under Cargo1, Cargo2 and Cargo3 and under
	/// inTrailer[0..2], in that order.
	/// </summary>
	public PhysicMaterial[] mediumMaterials = new PhysicMaterial[3];
	public PhysicMaterial[] hardMaterials = new PhysicMaterial[3];
	/// <summary>
	/// 0 shows the tutorial and pauses at load. SavePlayerPrefs sets it to 1.
	/// </summary>
	public int tutorNeed = 0;
	public GameObject tutor;
	public GameObject map;
	public GameObject susla;

	/// <summary>
	/// Mission id of the old truck, held while buyCar switches idTruck to the bought one.
	/// </summary>
	int missidRemember;

	public missFailed mf;

	public MissCompl mc;

	public GameObject loading;

	/// <summary>
	/// Gets the active truck as its car in ChangeTruck.
	/// </summary>
	public spawnbotonwp spawnCar;

	public Text failText;
	public Text winText;

	void Awake()
	{
		Instantiate(map);
		Time.timeScale = 1f;
		LoadPlayerPrefs();

	}
	void Update()
	{
		if (Input.GetKey(KeyCode.M))
		{
			missionSearch(Random.Range(0, 3));
		}
		Debug.Log(truckChanger[idTruck]);
		// The plane follows the truck in x and z only and keeps its own height. It faces the
		// opposite way: a truck yaw of 90 gives the plane 270.
		plane.transform.position = new Vector3(truckChanger[idTruck].transform.position.x, plane.transform.position.y, truckChanger[idTruck].transform.position.z);
		plane.transform.rotation = Quaternion.Euler(new Vector3(0f, truckChanger[idTruck].transform.eulerAngles.y + 180f, 0f));
		if (Input.GetKeyDown(KeyCode.Alpha0))
		{
			Replay();
		}
		if (Input.GetKeyDown(KeyCode.Z))
		{
			PlayerPrefs.DeleteAll();
		}
		if (Screen.sleepTimeout == 0)
		{
			RenderSettings.skybox = null;
		}
		// A shop truck at index i needs boughtTruck >= i - 1. With boughtTruck 0, i = 2 shows the
		// warning and i = 1 does not. Index 5, the trailer, is exempt. When the rule holds, only
		// index 2 has its price text written back.
		if ((boughtTruck < (trShop.i - 1)) && (trShop.i != 5))
		{
			trShop.Price.text = "YOU MUST BUY THE PREVIOUS TRUCK";
		}
		else if (trShop.i == 2)
		{
			trShop.Price.text = "Price: " + trShop.truckShop[2].Price.ToString();
		}
	}
	void LoadPlayerPrefs()
	{
		// A missing key reads as 0, so a first run gets difficulty 0, no trailer and the tutorial.
		difficulty = PlayerPrefs.GetInt("difficulty");
		trailerIs = PlayerPrefs.GetInt("isTrailer");
		if (trailerIs == 1)
		{
			trShop.truckShop[5].Price = 0;
			foreach (GameObject truck in truckChanger)
			{
				truck.GetComponent<TruckManager>().trailer.SetActive(true);
			}
		}
		// In each case, the first three trucks are also fully refuelled. Later, saved FUEL
		// overrides this.
		switch (difficulty)
		{
			case 1:
				for (int i = 0; i < 3; i++)
				{

					// Each truck needs children named Cargo1, Cargo2 and Cargo3. If one is
					// missing, FindChild returns null and the chained call throws.
					Rigidbody[] bodies = truckChanger[i].transform.FindChild("Cargo1").GetComponentsInChildren<Rigidbody>();
					Rigidbody[] bodies1 = truckChanger[i].transform.FindChild("Cargo2").GetComponentsInChildren<Rigidbody>();
					Rigidbody[] bodies2 = truckChanger[i].transform.FindChild("Cargo3").GetComponentsInChildren<Rigidbody>();
					foreach (Rigidbody body in bodies)
					{
						// Destroying the Rigidbody takes the cargo piece out of physics simulation
						// while its other components stay.
						Destroy(body);
					}
					foreach (Rigidbody body in bodies1)
					{
						Destroy(body);
					}
					foreach (Rigidbody body in bodies2)
					{
						Destroy(body);
					}
					Rigidbody[] TbodiesZero = truckChanger[i].GetComponent<TruckManager>().inTrailer[0].GetComponentsInChildren<Rigidbody>();
					Rigidbody[] TbodiesOne = truckChanger[i].GetComponent<TruckManager>().inTrailer[1].GetComponentsInChildren<Rigidbody>();
					Rigidbody[] TbodiesTwo = truckChanger[i].GetComponent<TruckManager>().inTrailer[2].GetComponentsInChildren<Rigidbody>();
					foreach (Rigidbody body in TbodiesZero)
					{
						Destroy(body);
					}
					foreach (Rigidbody body in TbodiesOne)
					{
						Destroy(body);
					}
					foreach (Rigidbody body in TbodiesTwo)
					{
						Destroy(body);
					}
					truckChanger[i].GetComponent<TruckManager>().truckContainer.fuelCurrent = truckChanger[i].GetComponent<TruckManager>().truckContainer.fuelMax;
				}
				break;
			case 2:
				for (int i = 0; i < 3; i++)
				{
					MeshCollider[] colliders = truckChanger[i].transform.FindChild("Cargo1").GetComponentsInChildren<MeshCollider>();
					MeshCollider[] colliders1 = truckChanger[i].transform.FindChild("Cargo2").GetComponentsInChildren<MeshCollider>();
					MeshCollider[] colliders2 = truckChanger[i].transform.FindChild("Cargo3").GetComponentsInChildren<MeshCollider>();

					foreach (MeshCollider colldr in colliders)
					{
						// Colliders in the same cargo slot share one PhysicMaterial. Only
						// MeshColliders are changed; other collider types keep their material.
						colldr.material = mediumMaterials[0];
					}
					foreach (MeshCollider colldr in colliders1)
					{
						colldr.material = mediumMaterials[1];
					}
					foreach (MeshCollider colldr in colliders2)
					{
						colldr.material = mediumMaterials[2];
					}
					MeshCollider[] TcolliderZero = truckChanger[i].GetComponent<TruckManager>().inTrailer[0].GetComponentsInChildren<MeshCollider>();
					MeshCollider[] TcolliderOne = truckChanger[i].GetComponent<TruckManager>().inTrailer[1].GetComponentsInChildren<MeshCollider>();
					MeshCollider[] TcolliderTwo = truckChanger[i].GetComponent<TruckManager>().inTrailer[2].GetComponentsInChildren<MeshCollider>();

					foreach (MeshCollider colldr in TcolliderZero)
					{
						colldr.material = mediumMaterials[0];
					}
					foreach (MeshCollider colldr in TcolliderOne)
					{
						colldr.material = mediumMaterials[1];
					}
					foreach (MeshCollider colldr in TcolliderTwo)
					{
						colldr.material = mediumMaterials[2];
					}
					truckChanger[i].GetComponent<TruckManager>().truckContainer.fuelCurrent = truckChanger[i].GetComponent<TruckManager>().truckContainer.fuelMax;
				}
				break;
			case 3:
				for (int i = 0; i < 3; i++)
				{
					MeshCollider[] colliders = truckChanger[i].transform.FindChild("Cargo1").GetComponentsInChildren<MeshCollider>();
					MeshCollider[] colliders1 = truckChanger[i].transform.FindChild("Cargo2").GetComponentsInChildren<MeshCollider>();
					MeshCollider[] colliders2 = truckChanger[i].transform.FindChild("Cargo3").GetComponentsInChildren<MeshCollider>();

					foreach (MeshCollider colldr in colliders)
					{
						colldr.material = hardMaterials[0];
					}
					foreach (MeshCollider colldr in colliders1)
					{
						colldr.material = hardMaterials[1];
					}
					foreach (MeshCollider colldr in colliders2)
					{
						colldr.material = hardMaterials[2];
					}
					MeshCollider[] TcolliderZero = truckChanger[i].GetComponent<TruckManager>().inTrailer[0].GetComponentsInChildren<MeshCollider>();
					MeshCollider[] TcolliderOne = truckChanger[i].GetComponent<TruckManager>().inTrailer[1].GetComponentsInChildren<MeshCollider>();
					MeshCollider[] TcolliderTwo = truckChanger[i].GetComponent<TruckManager>().inTrailer[2].GetComponentsInChildren<MeshCollider>();

					foreach (MeshCollider colldr in TcolliderZero)
					{
						colldr.material = hardMaterials[0];
					}
					foreach (MeshCollider colldr in TcolliderOne)
					{
						colldr.material = hardMaterials[1];
					}
					foreach (MeshCollider colldr in TcolliderTwo)
					{
						colldr.material = hardMaterials[2];
					}
					truckChanger[i].GetComponent<TruckManager>().truckContainer.fuelCurrent = truckChanger[i].GetComponent<TruckManager>().truckContainer.fuelMax;
				}
				break;
		}
		// The saved truck is read first, so SetVariables, startCity and finishCity land on it. The
		// current field value serves as the fallback, so without a saved key the inspector
		// choice is kept.
		idTruck = PlayerPrefs.GetInt("idTruck", idTruck);
		// Runs only after idTruck is final, so the saved truck is the one set up.
		truckChanger[idTruck].GetComponent<TruckManager>().SetVariables();
		tutorNeed = PlayerPrefs.GetInt("tutorNeed");
		money = PlayerPrefs.GetInt("money");
		truckChanger[idTruck].GetComponent<TruckManager>().startCity = PlayerPrefs.GetInt("startCity");
		truckChanger[idTruck].GetComponent<TruckManager>().finishCity = PlayerPrefs.GetInt("finishCity");

		stats.lvlHealth = PlayerPrefs.GetInt("lvlHealth");
		stats.lvlFuel = PlayerPrefs.GetInt("lvlFuel");
		stats.lvlSpeed = PlayerPrefs.GetInt("lvlSpeed");
		stats.lvlAcceleration = PlayerPrefs.GetInt("lvlAcceleration");
		boughtTruck = PlayerPrefs.GetInt("boughtTruck");

		// The pose comes from the last save. With no save the truck goes to (783.6, 33.5, 1253)
		// facing yaw 180, because y is always lifted 1.5 above the stored value.
		truckChanger[idTruck].transform.position = new Vector3(PlayerPrefs.GetFloat("pos.x", 783.6f),
			PlayerPrefs.GetFloat("pos.y", 32f) + 1.5f, PlayerPrefs.GetFloat("pos.z", 1253f));
		truckChanger[idTruck].transform.rotation = Quaternion.Euler(new Vector3(PlayerPrefs.GetFloat("rot.x", 0f),
			PlayerPrefs.GetFloat("rot.y", 180f), PlayerPrefs.GetFloat("rot.z", 0)));
		// The camera takes the truck's heading so it does not swing round on the first frame.
		trCam.transform.eulerAngles = truckChanger[idTruck].transform.eulerAngles;
		// The free range includes boughtTruck itself: boughtTruck 1 frees entries 0 and 1.
		for (int i = 0; i < boughtTruck + 1; i++)
		{
			trShop.truckShop[i].Price = 0;
		}

		hp.lvlSusla = stats.lvlHealth;
		fu.lvlSusla = stats.lvlFuel;
		sp.lvlSusla = stats.lvlSpeed;
		ac.lvlSusla = stats.lvlAcceleration;

		// for mission loading :D //
		if (PlayerPrefs.GetInt("MissionTaked") == 1)
		{
			truckChanger[idTruck].GetComponent<TruckManager>().missionGiver(PlayerPrefs.GetInt("MissID"), PlayerPrefs.GetInt("fCity"));
			truckChanger[idTruck].GetComponent<TruckManager>().misCube[PlayerPrefs.GetInt("fCity") - 1].gameObject.SetActive(true);
			truckChanger[idTruck].GetComponent<TruckManager>().trailers[PlayerPrefs.GetInt("Cargototake")].SetActive(true);
		}

		Debug.Log("PlayerPrefs Loaded");
		if (tutorNeed == 0)
		{
			// On this path ChangeTruck is not called, so the trucks' scene activation stays as
			// authored.
			tutor.SetActive(true);
			PauseUnpause(0);
		}
		else
		{
			// The scene starts on truck 0; hidden first, it lends ChangeTruck no pose and the saved
			// truck keeps the saved one.
			truckChanger[0].SetActive(false);
			ChangeTruck(false);
		}
		// Saved fuel and health apply only when both keys exist. Otherwise the values set earlier
		// in this method remain.
		if ((PlayerPrefs.HasKey("FUEL")) && (PlayerPrefs.HasKey("HEALTH")))
		{
			truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.fuelCurrent = PlayerPrefs.GetFloat("FUEL");
			truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.currentHealth = PlayerPrefs.GetFloat("HEALTH");
		}
		trShop.currentTruck = idTruck;
	}
	/// <summary>
	/// Stores the tutorial flag, then removes money, upgrades, truck choice, pose and purchases.
	/// The next load starts from the defaults but skips the tutorial. difficulty, isTrailer, the
	/// cities, FUEL, HEALTH and mission keys are left as they are.
	/// </summary>
	public void SaveTutor()
	{
		PlayerPrefs.SetInt("tutorNeed", tutorNeed);
		PlayerPrefs.Save();
		PlayerPrefs.DeleteKey("money");
		PlayerPrefs.DeleteKey("lvlHealth");
		PlayerPrefs.DeleteKey("lvlFuel");
		PlayerPrefs.DeleteKey("lvlSpeed");
		PlayerPrefs.DeleteKey("lvlAcceleration");
		PlayerPrefs.DeleteKey("idTruck");
		PlayerPrefs.DeleteKey("pos.x");
		PlayerPrefs.DeleteKey("pos.y");
		PlayerPrefs.DeleteKey("pos.z");
		PlayerPrefs.DeleteKey("rot.x");
		PlayerPrefs.DeleteKey("rot.y");
		PlayerPrefs.DeleteKey("rot.z");
		PlayerPrefs.DeleteKey("boughtTruck");
	}
	public void SavePlayerPrefs()
	{
		// Any save marks the tutorial as done, so later loads go straight to the ChangeTruck path.
		tutorNeed = 1;
		PlayerPrefs.SetInt("difficulty", difficulty);
		PlayerPrefs.SetInt("isTrailer", trailerIs);
		PlayerPrefs.SetInt("tutorNeed", tutorNeed);
		PlayerPrefs.SetInt("startCity", truckChanger[idTruck].GetComponent<TruckManager>().startCity);
		PlayerPrefs.SetInt("finishCity", truckChanger[idTruck].GetComponent<TruckManager>().finishCity);
		// Stores the index of the last active trailer. If none is active, the previous Cargototake
		// value stays.
		for (int i = 0; i < truckChanger[idTruck].GetComponent<TruckManager>().trailers.Length; i++)
		{
			if (truckChanger[idTruck].GetComponent<TruckManager>().trailers[i].activeSelf)
			{
				PlayerPrefs.SetInt("Cargototake", i);
			}
		}

		PlayerPrefs.SetInt("money", money);
		PlayerPrefs.SetInt("lvlHealth", stats.lvlHealth);
		PlayerPrefs.SetInt("lvlFuel", stats.lvlFuel);
		PlayerPrefs.SetInt("lvlSpeed", stats.lvlSpeed);
		PlayerPrefs.SetInt("lvlAcceleration", stats.lvlAcceleration);
		PlayerPrefs.SetInt("idTruck", idTruck);
		PlayerPrefs.SetFloat("pos.x", truckChanger[idTruck].transform.position.x);
		PlayerPrefs.SetFloat("pos.y", truckChanger[idTruck].transform.position.y);
		PlayerPrefs.SetFloat("pos.z", truckChanger[idTruck].transform.position.z);
		PlayerPrefs.SetFloat("rot.x", truckChanger[idTruck].transform.rotation.eulerAngles.x);
		PlayerPrefs.SetFloat("rot.y", truckChanger[idTruck].transform.rotation.eulerAngles.y);
		PlayerPrefs.SetFloat("rot.z", truckChanger[idTruck].transform.rotation.eulerAngles.z);
		PlayerPrefs.SetInt("boughtTruck", boughtTruck);
		PlayerPrefs.SetFloat("FUEL", truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.fuelCurrent);
		PlayerPrefs.SetFloat("HEALTH", truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.currentHealth);

		// for mission saving //
		bool truckMission = false;
		// Scans mission slots 0 to 2. If more than one is taken, the highest index wins MissID.
		// fCity is the truck's finishCity at save time.
		for(int id = 0; id < 3; id++)
		{
			if(truckChanger[idTruck].GetComponent<TruckManager>().misManager[id].misTaked)
			{
				truckMission = true;
				PlayerPrefs.SetInt("MissID", id);
				PlayerPrefs.SetInt("fCity", truckChanger[idTruck].GetComponent<TruckManager>().finishCity);
			}
		}
		if(truckMission)
		{
			PlayerPrefs.SetInt("MissionTaked", 1);
		}
		else
		{
			PlayerPrefs.SetInt("MissionTaked", 0);
		}

		PlayerPrefs.Save();
		// The confirmation uses the failText label, with green colour.
		TextShow("GAME SAVED", Color.green);
	}
	// Use this for initialization
	void Start()
	{
		isPlay = true;
		trCam.height = 10f;
		trCam.distance = 5f;
		trCam.heightOffset = 8f;
	}
	/// <summary>
	/// Before hiding the trucks, every truck is moved to the pose of the one that was active, so
	/// the new truck appears where the old one stood. If several are active, the last one in the
	/// array sets the pose. If none is active, poses stay as they were.
	/// </summary>
	public void ChangeTruck(bool needSave)
	{

		foreach (GameObject truck in truckChanger)
		{
			if (truck.activeInHierarchy)
			{
				foreach (GameObject tr in truckChanger)
				{
					tr.transform.position = truck.transform.position;
					tr.transform.rotation = truck.transform.rotation;
				}
			}
			truck.SetActive(false);
		}
		truckChanger[idTruck].SetActive(true);
		// Multiplying by zero stops any motion the new truck held before it was hidden.
		truckChanger[idTruck].GetComponent<Rigidbody>().velocity *= 0f;
		trShop.currentTruck = idTruck;
		trShop.buyChangeBtn.text = "SELECTED";
		// The label may sit outside a Button, so the lookup is checked before use.
		if (trShop.buyChangeBtn.GetComponentInParent<Button>() != null)
			trShop.buyChangeBtn.GetComponentInParent<Button>().interactable = false;
		trCam.playerCar = truckChanger[idTruck].transform;
		spawnCar.car = truckChanger[idTruck];
		// Saving here stores the new idTruck and pose at once.
		if (needSave)
			SavePlayerPrefs();
	}
	/// <summary>
	/// Counts incPauseCounter calls; it is reset to 0 each time the count reaches 2.
	/// </summary>
	int pausesCounter = 0;
	/// <summary>
	/// Calls GBNHZshow.instance.ShowNow on every second call, for example on the 2nd, 4th and 6th.
	/// </summary>
	public void incPauseCounter()
	{
		pausesCounter++;
		if (pausesCounter == 2)
		{
			GBNHZshow.instance.ShowNow();
			pausesCounter = 0;
		}
	}
	/// <summary>
	/// Sets Time.timeScale directly. Values 0 and 3 remove the steering-wheel texture from the
	/// active truck; any other value restores steer.
	/// </summary>
	public void PauseUnpause(int timeScale)
	{
		Debug.Log("Pause called");
		Debug.Log(pausesCounter);
		Time.timeScale = timeScale;
		if (timeScale == 0 || timeScale == 3)
		{
			truckChanger[idTruck].GetComponent<RCCCarControllerV2>().steeringWheelTexture = null;
		}
		else
		{
			truckChanger[idTruck].GetComponent<RCCCarControllerV2>().steeringWheelTexture = steer;
		}
	}
	/// <summary>
	/// For 5000 money, fully repairs and refuels the active truck and closes its death window. With
	/// less money nothing changes.
	/// </summary>
	public void money_pine()
	{
		if (money >= 5000)
		{
			money -= 5000;
			truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.currentHealth = truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.maxHealth;
			truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.fuelCurrent = truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.fuelMax;
			truckChanger[idTruck].GetComponent<TruckManager>().deathWindow.SetActive(false);
		}
	}
	// Load menu
	public void LoadMenu()
	{
		// MCalls counts menu exits. The first exit stores 1, then 2 and 3. The 4th exit sees 3,
		// calls ShowNow and resets to 1, so later shows come every third exit.
		if(PlayerPrefs.HasKey("MCalls"))
		{
			if(PlayerPrefs.GetInt("MCalls") == 3)
			{
				GBNHZshow.instance.ShowNow();
				PlayerPrefs.SetInt("MCalls", 1);
			}
			else
			{
				PlayerPrefs.SetInt("MCalls", (PlayerPrefs.GetInt("MCalls") + 1));
			}
		}
		else 
		{
			PlayerPrefs.SetInt("MCalls", 1);
		}
		Application.LoadLevel(0);
	} // В главное меню


	/// <summary>
	/// Shows a message in failText. Save confirmations and mission failures both use it.
	/// </summary>
	public void TextShow(string text, Color color)
	{
		failText.gameObject.SetActive(true);
		failText.text = text;
		failText.color = color;
	}
	public void WinTextShow(string text, Color color)
	{
		winText.gameObject.SetActive(true);
		winText.text = text;
		winText.color = color;
	}
	/// <summary>
	/// 1 is tilt steering, 2 is the on-screen wheel, 3 turns both off. Other values change nothing.
	/// </summary>
	public void ChangeControl(int control)
	{
		if (control == 1)
		{
			truckChanger[idTruck].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
			truckChanger[idTruck].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		}
		if (control == 2)
		{
			truckChanger[idTruck].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			truckChanger[idTruck].GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
		}
		if (control == 3)
		{
			truckChanger[idTruck].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			truckChanger[idTruck].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		}
	}
	/// <summary>
	/// Forwards to the active truck, which must have a TruckManager; the same holds for the next
	/// three methods.
	/// </summary>
	public void missionSearch(int mission)
	{
		truckChanger[idTruck].GetComponent<TruckManager>().MissionSearch(mission);
	}
	public void upgStats(int idstat)
	{
		truckChanger[idTruck].GetComponent<TruckManager>().Upgrade(idstat);
	}
	public void reSpawn(bool fuel)
	{
		truckChanger[idTruck].GetComponent<TruckManager>().ReSpawn(fuel);
	}
	public void lightChanger()
	{
		truckChanger[idTruck].GetComponent<TruckManager>().LightsController();
	}
	public void buyCar()
	{
		// trShop.i is the shop entry on display. A purchase or selection happens only when money
		// covers its price, which is 0 for owned entries.
		if (money >= trShop.truckShop[trShop.i].Price)
		{
			Debug.Log(trShop.i);
			// Entry 5 is the trailer. It goes onto every truck, and isTrailer is written straight
			// to PlayerPrefs without a full save.
			if (trShop.i == 5)
			{
				Debug.Log(money);
				money -= trShop.truckShop[trShop.i].Price;
                trShop.truckShop[5].Price = 0;
                trShop.Price.text = "Price: 0";
				trShop.buyChangeBtn.text = "SELECTED";
				trShop.buyChangeBtn.GetComponentInParent<Button>().interactable = false;
				trailerIs = 1;
				foreach (GameObject truck in truckChanger)
				{
					truck.GetComponent<TruckManager>().trailer.SetActive(true);
					PlayerPrefs.SetInt("isTrailer", 1);

				}
				GBNHZshow.instance.ShowNow();
				Debug.Log(money);
			}
			else if ((boughtTruck + 1) >= trShop.i)
			{
					// A positive price means a first purchase, so ownership grows by one.
					// Reselecting an owned truck costs nothing.
					if (trShop.truckShop[trShop.i].Price > 0)
					{
						boughtTruck++;
						GBNHZshow.instance.ShowNow();
					}

					// Mission id and finish city are captured before idTruck changes, because both
					// belong to the old truck.
					missidRemember = truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.misId;


                money -= trShop.truckShop[trShop.i].Price;
                trShop.truckShop[trShop.i].Price = 0;
                trShop.Price.text = "Price: 0";
				trShop.buyChangeBtn.text = "SELECT";
				int fCityRemember = truckChanger[idTruck].GetComponent<TruckManager>().finishCity;
				int previousTruck = idTruck;
				idTruck = trShop.i;
				
				// If the old truck had a mission, it is dismissed on every truck. The new truck is
				// then given the same mission, finish city and 1-based marker.
				if(truckChanger[previousTruck].GetComponent<TruckManager>().truckContainer.missionTaked)
				{
					//завершить эту принудительно по ид типа выбранной б
					foreach (GameObject truck in truckChanger)
						truck.GetComponent<TruckManager>().dissmis();

					//взять с типо найденной ид

					truckChanger[idTruck].GetComponent<TruckManager>().finishCity = fCityRemember;
					truckChanger[idTruck].GetComponent<TruckManager>().misCube[truckChanger[idTruck].GetComponent<TruckManager>().finishCity-1].gameObject.SetActive(true);
					truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.misId = missidRemember;

					truckChanger[idTruck].GetComponent<TruckManager>().missionGiver(missidRemember, fCityRemember);
				}
				truckChanger[idTruck].GetComponent<RCCCarControllerV2>().steeringWheelTexture = null;
				// Also saves, so the purchase and the new idTruck are stored at once.
				ChangeTruck(true);
				Debug.Log("Truck ID:" + idTruck);
			}

		}
	}
	public void missionFaild()
	{
		// The penalty is half the mission reward, rounded down: a reward of 1501 costs 750.
		// Nothing stops money from going below zero.
		TextShow("MISSION FAILED \n PENALITY: " + (truckChanger[idTruck].GetComponent<TruckManager>().misManager[truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.misId].moneyForMission / 2).ToString(), Color.red);
		money -= truckChanger[idTruck].GetComponent<TruckManager>().misManager[truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.misId].moneyForMission / 2;
		mf.failed = true;
	}
	public void dismis()
	{
		// For 2000 money, dismisses the mission on every truck; with less money nothing happens.
		if (money >= 2000)
		{

			money -= 2000;
			foreach(GameObject truck in truckChanger)
			{
				truck.GetComponent<TruckManager>().dissmis();
			}
		}
	}
	public void loadGame()
	{
		// Difficulty is read before DeleteAll and written back afterwards, so a new game keeps it
		// while everything else resets. The reloaded scene then sees tutorNeed 0 and shows the
		// tutorial.
		difficulty = PlayerPrefs.GetInt("difficulty");
		PlayerPrefs.DeleteAll();
		PlayerPrefs.DeleteKey("tutorNeed");
		PlayerPrefs.DeleteKey("money");
		PlayerPrefs.DeleteKey("lvlHealth");
		PlayerPrefs.DeleteKey("lvlFuel");
		PlayerPrefs.DeleteKey("lvlSpeed");
		PlayerPrefs.DeleteKey("lvlAcceleration");
		PlayerPrefs.DeleteKey("idTruck");
		PlayerPrefs.DeleteKey("pos.x");
		PlayerPrefs.DeleteKey("pos.y");
		PlayerPrefs.DeleteKey("pos.z");
		PlayerPrefs.DeleteKey("rot.x");
		PlayerPrefs.DeleteKey("rot.y");
		PlayerPrefs.DeleteKey("rot.z");
		PlayerPrefs.DeleteKey("boughtTruck");
		PlayerPrefs.SetInt("difficulty", difficulty);
		Application.LoadLevel(1);//перегрузить сцену
	}
	public void Replay()
	{
		truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.currentHealth = truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.maxHealth;
		truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.fuelCurrent = truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.fuelMax;
		trCam.transform.eulerAngles = truckChanger[idTruck].transform.eulerAngles;
		// These checks use this controller's own transform, not the truck. A z or x angle strictly
		// between 60 and 300 counts as tipped over: z 90 resets, z 350 does not.
		if (transform.eulerAngles.z < 300f)
		{
			if (transform.eulerAngles.z > 60f)
			{
				transform.rotation = Quaternion.identity;
				transform.position = new Vector3(transform.position.x, transform.position.y + 3f, transform.position.z);
			}
		}
		if (transform.eulerAngles.x < 300f)
		{
			if (transform.eulerAngles.x > 60f)
			{
				transform.rotation = Quaternion.identity;
				transform.position = new Vector3(transform.position.x, transform.position.y + 3f, transform.position.z);
			}
		}
				

		truckChanger[idTruck].GetComponent<TruckManager>().deathWindow.SetActive(false);
		// The truck is lifted 2 units and turned 180 degrees about y, keeping the same spot.
		truckChanger[idTruck].transform.position = new Vector3(truckChanger[idTruck].transform.position.x, truckChanger[idTruck].transform.position.y + 2f, truckChanger[idTruck].transform.position.z);
		truckChanger[idTruck].transform.rotation = Quaternion.Euler(new Vector3(0f, (truckChanger[idTruck].transform.eulerAngles.y + 180f), 0f));
		GameObject[] cars = GameObject.FindGameObjectsWithTag("car");
		foreach (GameObject car in cars)
		{
			// Each traffic car lowers its own spawner's count before it is destroyed, so the
			// spawners can refill.
			car.GetComponent<Car>().spawner.currentCountBot--;
			Destroy(car);
		}
		// Restores normal time and the steering wheel after the death screen.
		PauseUnpause(1);
		foreach (GameObject truck in truckChanger)
		{
			truck.GetComponent<TruckManager>().once = true;
		}
	}
	public void Rescue()
	{
		// once is set on every truck even when the rescue cannot be paid for.
		foreach (GameObject truck in truckChanger)
		{
			truck.GetComponent<TruckManager>().once = true;
		}
		// For 500 money, clears traffic and returns the truck to the last saved pose, using the
		// same defaults and 1.5 lift as loading. It also stops the truck and fully repairs and
		// refuels it.
		if (money >= 500)
		{
			GameObject[] cars = GameObject.FindGameObjectsWithTag("car");
			foreach (GameObject car in cars)
			{
				// As in Replay, each car lowers the count of its own spawner.
				car.GetComponent<Car>().spawner.currentCountBot--;
				Destroy(car);
			}
			money -= 500;
			// The loading overlay's timer is set before the overlay is shown.
			loading.GetComponent<loadingTimer>().timer=2;
			loading.SetActive(true);
			truckChanger[idTruck].transform.position = new Vector3(PlayerPrefs.GetFloat("pos.x", 783.6f),
					PlayerPrefs.GetFloat("pos.y", 32f) + 1.5f, PlayerPrefs.GetFloat("pos.z", 1253f));
			truckChanger[idTruck].transform.rotation = Quaternion.Euler(new Vector3(PlayerPrefs.GetFloat("rot.x", 0f),
				PlayerPrefs.GetFloat("rot.y", 180f), PlayerPrefs.GetFloat("rot.z", 0)));
			truckChanger[idTruck].GetComponent<Rigidbody>().velocity = Vector3.zero;
			truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.currentHealth = truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.maxHealth;
			truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.fuelCurrent = truckChanger[idTruck].GetComponent<TruckManager>().truckContainer.fuelMax;
			trCam.transform.eulerAngles = truckChanger[idTruck].transform.eulerAngles;
		}
	}
}
