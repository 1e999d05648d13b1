/*
 * Checks the main menu and a game's first frame: the difficulty choice, a new game's paused
 * tutorial start, and a saved game restored without the tutorial.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
	[Theory]
	[InlineData("Easy", 1)]
	[InlineData("Medium", 2)]
	[InlineData("Hard", 3)]
	public void MenuShowsTheDifficultiesAndStartsTheGameAtTheChosenOne(string button, int difficulty)
	{
		string menu = host.Start();
		Assert.Contains("+map", menu);
		Assert.DoesNotContain("DifficultyPanel", menu);
		// The difficulty panel appears only after START.
		Assert.Contains("+DifficultyPanel", Run("START"));

		// Each difficulty button loads scene 1 and stores its number as difficulty.
		Assert.Contains("scene 1", Run(button));
		Assert.Equal(difficulty, PlayerPrefs.GetInt("difficulty"));
		Assert.Equal(difficulty, Gc.difficulty);
	}

	[Fact]
	public void NewGameShowsTheTutorialPausedAtTheStartWithEasyCargoFixed()
	{
		string screen = Game("Easy");

		Assert.Contains("paused", screen);
		Assert.True(Gc.tutor.activeSelf);
		Assert.Equal(0, Gc.money);
		Assert.Same(Gc.truckChanger[0], Host.Truck());
		// A new game puts truck 0 at this point, facing yaw 180, with no money.
		Assert.Equal(new Vector3(783.6f, 33.5f, 1253), Host.Truck().transform.position);
		Assert.Equal(180, Host.Truck().transform.eulerAngles.y, 3);
		Assert.NotNull(GameObject.Find("fuelStation"));
		for (int i = 0; i < 5; i++)
		{
			int bodies = Gc.truckChanger[i].transform.FindChild("Cargo3").GetComponentsInChildren<Rigidbody>().Length
				+ Gc.truckChanger[i].GetComponent<TruckManager>().inTrailer[2].GetComponentsInChildren<Rigidbody>().Length;
			// On Easy, only trucks 3 and 4 keep two loose cargo bodies between Cargo3 and inner
			// trailer 2; trucks 0 to 2 have none.
			Assert.Equal(i < 3 ? 0 : 2, bodies);
		}
	}

	[Fact]
	public void SavedGameComesBackWithoutTheTutorial()
	{
		Saved("int tutorNeed 1", "int money 7000", "int lvlHealth 2", "int lvlFuel 2", "int idTruck 1", "int boughtTruck 1",
			"float pos.x 10", "float pos.y 20", "float pos.z 30", "float rot.y 90", "int isTrailer 1",
			"float FUEL 12.5", "float HEALTH 55", "int MissionTaked 1", "int MissID 2", "int fCity 2", "int Cargototake 2");
		string screen = Game("Medium");

		Assert.DoesNotContain("paused", screen);
		Assert.False(Gc.tutor.activeSelf);
		Assert.Equal(7000, Gc.money);
		Assert.Equal(2, Gc.hp.lvlSusla);
		Assert.Equal(40, Host.Truck().GetComponent<RCCCarControllerV2>().steerAngle);
		Assert.Same(Gc.truckChanger[1], Host.Truck());
		Assert.False(Gc.truckChanger[0].activeSelf);
		// The saved height of 20 comes back as 21.5, while x and z are kept.
		Assert.Equal(new Vector3(10, 21.5f, 30), Host.Truck().transform.position);
		Assert.Equal(0, Gc.trShop.truckShop[1].Price);
		// With truck 1 and the trailer saved as owned, both of their shop slots are priced 0.
		Assert.Equal(0, Gc.trShop.truckShop[5].Price);
		Assert.True(Truck.trailer.activeSelf);
		Assert.Equal(12.5f, Truck.truckContainer.fuelCurrent, 2);
		Assert.Equal(55, Truck.truckContainer.currentHealth, 2);
		Assert.True(Truck.misManager[2].misTaked);
		// The saved mission 2 comes back taken, with its trailer shown.
		Assert.True(Truck.trailers[2].activeSelf);
		Assert.True(Truck.misCube[1].gameObject.activeSelf);
		Assert.Same(Gc.mediumMaterials[2], Gc.truckChanger[1].transform.FindChild("Cargo3").GetComponentsInChildren<MeshCollider>()[0].material);
	}
}
