/*
 * Checks the upgrade shop and the truck and trailer shop: spending, caps, applied stats, saved
 * money, buying order, and moving the delivery to a newly bought truck.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Play
{
	[Fact]
	public void UpgradesSpendApplySaveAndFillTheirBars()
	{
		Saved("int tutorNeed 1", "int money 1249");
		Game();
		string screen = Run("upgStats 1", "upgStats 3", "upgStats 4");
		// The three upgrades cost 1000 together and raise health to 120, top speed to 85 and
		// torque to 750.
		Assert.Equal(249, Gc.money);
		Assert.Equal(120, Truck.truckContainer.maxHealth);
		Assert.Equal(85, Host.Truck().GetComponent<RCCCarControllerV2>().maxspeed);
		Assert.Equal(750, Host.Truck().GetComponent<RCCCarControllerV2>().engineTorque);
		Assert.Equal(249, PlayerPrefs.GetInt("money"));
		Assert.Contains("hp0: image shown, fill 1.00, RGBA(1.00, 1.00, 1.00, 1.00), sprite grade", screen);

		Run("upgStats 2");
		// With 249 left, upgStats 2 buys nothing.
		Assert.Equal(0, Gc.stats.lvlFuel);
		Assert.Equal(249, Gc.money);
	}

	[Theory]
	[InlineData(1, 10, 27500)]
	[InlineData(2, 8, 26750)]
	[InlineData(3, 7, 18580)]
	[InlineData(4, 5, 3120)]
	public void EachUpgradeStopsAtItsCapAfterItsPriceTable(int stat, int cap, int cost)
	{
		Saved("int tutorNeed 1", "int money 100000");
		Game();
		// The loop makes cap + 1 purchases; the last one, past the cap, must cost nothing for the
		// total to match.
		for (int i = 0; i <= cap; i++)
			Run("upgStats " + stat);
		Assert.Equal(100000 - cost, Gc.money);
		Assert.Equal(cap, Truck.truckContainer.plp[stat - 1].lvlSusla);
	}

	[Fact]
	public void TrucksAreBoughtInOrderAndTheNewOneTakesOverTheDelivery()
	{
		Saved("int tutorNeed 1", "int money 30000");
		Game();
		// Two steps from slot 0 reach slot 2, whose truck needs the one in slot 1 bought first.
		Assert.Contains("Price: \"YOU MUST BUY THE PREVIOUS TRUCK\"", Run("ChangeSlot 1", "ChangeSlot 1"));
		Run("buyCar");
		Assert.Equal(30000, Gc.money);

		// Back in slot 1 with a delivery taken, buying costs 5000, and the new truck takes over
		// the position, mission 2 and the saved idTruck.
		Run("PauseUnpause 1", "missionSearch 2", "MissionSet 2", "enter garage", "ChangeSlot -1");
		Assert.Contains("buyChangeBtn: \"SELECTED\"", Run("buyCar"));
		Assert.Equal(25000, Gc.money);
		Assert.Same(Gc.truckChanger[1], Host.Truck());
		Assert.Same(Host.Truck(), Gc.spawnCar.car);
		Assert.Equal(new Vector3(783.6f, 33, 1300), Host.Truck().transform.position);
		Assert.True(Truck.misManager[2].misTaked);
		Assert.Equal(2, Truck.truckContainer.misId);
		Assert.Equal(1, PlayerPrefs.GetInt("idTruck"));

		Assert.Contains("buyChangeBtn: \"SELECT\"", Run("ChangeSlot -1"));
		Run("buyCar");
		Assert.Same(Gc.truckChanger[0], Host.Truck());
		Assert.Equal(25000, Gc.money);
	}

	[Fact]
	public void TheTrailerIsBoughtForEveryTruckAndKeptByTheNextSave()
	{
		Saved("int tutorNeed 1", "int money 3000");
		Game();
		// From slot 0, a step of -1 wraps round to the trailer offer, priced 3000, and buying it
		// shows one ad.
		Assert.Contains("Price: \"Price: 3000\"", Run("ChangeSlot -1"));
		Assert.Equal(1, Ads("buyCar"));
		Assert.Equal(0, Gc.money);
		Assert.All(Gc.truckChanger, truck => Assert.True(truck.GetComponent<TruckManager>().trailer.activeSelf));

		Run("SavePlayerPrefs");
		Game();
		Assert.True(Truck.trailer.activeSelf);
		// After a save and a new start the trailer is still fitted and its price is 0.
		Assert.Equal(0, Gc.trShop.truckShop[5].Price);
	}
}
