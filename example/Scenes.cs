using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two scenes, built in code as Unity would load them: objects are named after the fields that
/// hold them and wired as the inspector would. Art is a blank placeholder.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.Register(0, Menu);
		Engine.Register(1, Game);
	}

	static void Menu()
	{
		startGame menu = new GameObject("startGame").AddComponent<startGame>();
		menu.map = Map();
		menu.DifficultyPanel = Child(new GameObject("DifficultyPanel", typeof(RectTransform)), menu.transform, false);
		new GameObject("InitWorld").AddComponent<InitWorld>().Map = menu.map;
	}

	/// <summary>The world prefab: the fuel station, repair shop and garage zones.</summary>
	static GameObject Map()
	{
		GameObject map = Engine.Prefab(new GameObject("map"));
		Zone("fuelStation", "fuel", map.transform, new Vector3(800, 33, 1150));
		Zone("repairShop", "repair", map.transform, new Vector3(700, 33, 1200));
		Zone("garage", "garage", map.transform, new Vector3(783.6f, 33, 1300));
		return map;
	}

	static GameObject Zone(string name, string tag, Transform parent, Vector3 position)
	{
		GameObject zone = Child(new GameObject(name, typeof(Collider)), parent, true);
		zone.tag = tag;
		zone.transform.position = position;
		return zone;
	}

	static void Game()
	{
		GControler gc = new GameObject("GameControler").AddComponent<GControler>();
		Transform hud = new GameObject("HUD", typeof(RectTransform)).transform;
		gc.steer = new Texture2D { name = "steer" };
		gc.map = Map();
		gc.plane = new GameObject("plane");
		gc.mediumMaterials = Materials("medium");
		gc.hardMaterials = Materials("hard");
		gc.tutor = Child(new GameObject("tutor", typeof(RectTransform)), hud, false);
		gc.failText = Ui<Text>("failText", hud, false);
		gc.mf = gc.failText.gameObject.AddComponent<missFailed>();
		gc.winText = Ui<Text>("winText", hud, false);
		gc.mc = gc.winText.gameObject.AddComponent<MissCompl>();
		gc.mc.Gcontrol = gc;
		gc.loading = Child(new GameObject("loading", typeof(RectTransform), typeof(loadingTimer)), hud, false);
		Sprite grade = new Sprite { name = "grade" };
		gc.hp = Upgrades("hp", hud, grade);
		gc.fu = Upgrades("fu", hud, grade);
		gc.sp = Upgrades("sp", hud, grade);
		gc.ac = Upgrades("ac", hud, grade);
		gc.co = Upgrades("co", hud, grade);

		gc.trShop = Ui<truckShopManager>("trShop", hud, true);
		gc.trShop.Price = Ui<Text>("Price", gc.trShop.transform, true);
		gc.trShop.buyChangeBtn = Ui<Text>("buyChangeBtn", Ui<Button>("buyBtn", gc.trShop.transform, true).transform, true);
		int[] prices = { 0, 5000, 10000, 20000, 40000, 3000 };
		for (int i = 0; i < prices.Length; i++)
			gc.trShop.truckShop[i].Price = prices[i];

		TruckManager.TextManager texts = new TruckManager.TextManager();
		object box = texts;
		foreach (FieldInfo f in typeof(TruckManager.TextManager).GetFields())
			f.SetValue(box, Ui<Text>(f.Name, hud, true));
		texts = (TruckManager.TextManager)box;
		TruckManager.ImageContainer images = new TruckManager.ImageContainer
		{
			healthBar = Bar("healthBar", hud),
			cargoHealthBar = Bar("cargoHealthBar", hud),
			fuelBar = Bar("fuelBar", hud),
			xpBar = Bar("xpBar", hud),
			btnMiss = Ui<Button>("btnMiss", hud, true),
			btnShop = Ui<Button>("btnShop", hud, true),
			btnShop2 = Ui<Button>("btnShop2", hud, true)
		};
		string[] cargoNames = { "Wood", "Steel", "Chemicals" };
		TruckManager.MissionManager[] missions = new TruckManager.MissionManager[3];
		for (int i = 0; i < 3; i++)
		{
			missions[i].id = i;
			missions[i].nameMission = cargoNames[i];
			missions[i].moneyForMission = 600 + 300 * i;
			missions[i].xpForMission = 10 + 5 * i;
			missions[i].nameMissionTEXT = Ui<Text>("nameMissionTEXT" + i, hud, true);
			missions[i].moneyForMissionTEXT = Ui<Text>("moneyForMissionTEXT" + i, hud, true);
			missions[i].xpForMissionTEXT = Ui<Text>("xpForMissionTEXT" + i, hud, true);
		}
		GameObject gas = Ui<RCCUIController>("gas", hud, true).gameObject;
		GameObject brake = Ui<RCCUIController>("brake", hud, true).gameObject;
		GameObject deathWindow = Child(new GameObject("deathWindow", typeof(RectTransform)), hud, false);
		GameObject stopSignal = Bar("stopSignal", hud).gameObject;
		stopSignal.SetActive(false);
		Image fineFulles = Ui<Image>("fineFulles", hud, true);
		GameObject btnRefuels = Ui<Button>("btnRefuels", hud, false).gameObject;
		GameObject btnRepair = Ui<Button>("btnRepair", hud, false).gameObject;
		GameObject stop = Ui<Image>("stop", hud, false).gameObject;
		Transform[] misCube = { City(1, new Vector3(1400, 33, 1253)), City(2, new Vector3(783.6f, 33, 400)) };

		gc.truckChanger = new GameObject[5];
		for (int t = 0; t < 5; t++)
		{
			GameObject truck = new GameObject("truck" + t, typeof(Rigidbody), typeof(RCCCarControllerV2));
			TruckManager tm = truck.AddComponent<TruckManager>();
			gc.truckChanger[t] = truck;
			tm.nameTruck = "Truck " + (t + 1);
			tm.truckContainer = new TruckManager.TruckInfo
			{
				idTruck = t,
				startHealth = 100 + 20 * t,
				maxHealth = 100 + 20 * t,
				currentHealth = 100 + 20 * t,
				startFuel = 30 + 5 * t,
				fuelMax = 30 + 5 * t,
				fuelCurrent = 30 + 5 * t,
				startSpeed = 80 + 10 * t,
				startAcceleration = 5 + t,
				controllabilyty = 30,
				xpMax = 100,
				plp = new[] { gc.hp, gc.fu, gc.sp, gc.ac }
			};
			tm.misManager = (TruckManager.MissionManager[])missions.Clone();
			tm.textConteiner = texts;
			tm.imageConteiner = images;
			tm.GameManager = gc;
			tm.once = true;
			tm.gas = gas;
			tm.brake = brake;
			tm.deathWindow = deathWindow;
			tm.stopSignal = stopSignal;
			tm.fineFulles = fineFulles;
			tm.btnRefuels = btnRefuels;
			tm.btnRepair = btnRepair;
			tm.stop = stop;
			tm.misCube = misCube;
			tm.shop = gc.trShop;
			for (int c = 1; c <= 3; c++)
				Piece(Child(new GameObject("Cargo" + c), truck.transform, true).transform);
			tm.trailer = Child(new GameObject("trailer"), truck.transform, false);
			tm.trailers = new GameObject[3];
			tm.inTrailer = new GameObject[3];
			tm.lights = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				tm.trailers[i] = Trailer("trailers" + i, truck.transform);
				tm.inTrailer[i] = Trailer("inTrailer" + i, tm.trailer.transform);
				tm.lights[i] = Child(new GameObject("lights" + i), truck.transform, i == 0);
			}
			truck.SetActive(t == 0);
		}

		gc.trCam = new GameObject("trCam", typeof(RCCCarCamera), typeof(camChanger)).GetComponent<RCCCarCamera>();
		gc.trCam.playerCar = gc.truckChanger[0].transform;

		gc.spawnCar = new GameObject("spawnCar").AddComponent<spawnbotonwp>();
		gc.spawnCar.car = gc.truckChanger[0];
		gc.spawnCar.maxCountBot = 4;
		gc.spawnCar.minDistanse = 30;
		gc.spawnCar.maxDistanse = 300;
		GameObject bot = Engine.Prefab(new GameObject("car", typeof(Car), typeof(NavMeshAgent)));
		bot.tag = "car";
		gc.spawnCar.carPrefs = new[] { bot };
		// A ring of eight waypoints around the start, each linked to the next.
		WP[] ring = new WP[8];
		for (int i = 0; i < ring.Length; i++)
		{
			ring[i] = Child(new GameObject("WP" + i, typeof(WP)), gc.spawnCar.transform, true).GetComponent<WP>();
			double a = i * Math.PI / 4;
			ring[i].transform.position = new Vector3(783.6f + 100 * (float)Math.Cos(a), 33, 1253 + 100 * (float)Math.Sin(a));
		}
		for (int i = 0; i < ring.Length; i++)
			ring[i].next_wps = new System.Collections.Generic.List<Transform> { ring[(i + 1) % ring.Length].transform };

		Ui<Image>("damage", hud, true).gameObject.AddComponent<fader>().GetComponent<Image>().color = new Color(1, 0, 0, 0.5f);
		new GameObject("hideme", typeof(RectTransform), typeof(Image), typeof(Button), typeof(hideme)).transform.parent = hud;
	}

	static T Ui<T>(string name, Transform parent, bool active) where T : Component
	{
		return Child(new GameObject(name, typeof(RectTransform), typeof(T)), parent, active).GetComponent<T>();
	}

	static GameObject Child(GameObject go, Transform parent, bool active)
	{
		go.transform.parent = parent;
		go.SetActive(active);
		return go;
	}

	static Image Bar(string name, Transform parent)
	{
		Image bar = Ui<Image>(name, parent, true);
		bar.gameObject.AddComponent<flashBar>().colorFlash = Color.red;
		return bar;
	}

	static UpgradeLevelBar Upgrades(string name, Transform parent, Sprite grade)
	{
		UpgradeLevelBar bar = Ui<UpgradeLevelBar>(name, parent, true);
		bar.grade = grade;
		for (int i = 0; i < bar.upgradeI.Length; i++)
			bar.upgradeI[i] = Ui<Image>(name + i, bar.transform, true);
		return bar;
	}

	static PhysicMaterial[] Materials(string name)
	{
		return new[] { new PhysicMaterial { name = name + "0" }, new PhysicMaterial { name = name + "1" }, new PhysicMaterial { name = name + "2" } };
	}

	/// <summary>A cargo piece: a loose body the trailer's trigger watches.</summary>
	static void Piece(Transform parent)
	{
		Child(new GameObject("piece", typeof(Rigidbody), typeof(MeshCollider)), parent, true).tag = "CargoElement";
	}

	static GameObject Trailer(string name, Transform parent)
	{
		GameObject trailer = Child(new GameObject(name, typeof(CargoController)), parent, false);
		Piece(trailer.transform);
		return trailer;
	}

	static Transform City(int id, Vector3 position)
	{
		GameObject city = new GameObject("city" + id, typeof(Collider), typeof(CityInfo), typeof(missionGiverCargo));
		city.tag = "missionTaker";
		city.transform.position = position;
		city.GetComponent<CityInfo>().cityId = id;
		city.GetComponent<missionGiverCargo>().cargos = new GameObject[3];
		for (int i = 0; i < 3; i++)
			city.GetComponent<missionGiverCargo>().cargos[i] = Child(new GameObject("cargo" + i), city.transform, false);
		city.SetActive(false);
		return city.transform;
	}
}
