/*
 * Checks driving: fuel burn, hits and their cut to the gas pedal, the death window and its single
 * ad, recovery, rescue, the fuel and repair stations, and the garage speeding fine. Each test
 * steps the game with commands such as speed, wait and hit.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : Play
{
	/// <summary>
	/// The gas pedal's UI controller; hits lower its input and death sets it to 0.
	/// </summary>
	RCCUIController Gas => Truck.gas.GetComponent<RCCUIController>();

	[Fact]
	public void DrivingBurnsFuelAndHitsCostHealthAndCutThePedals()
	{
		Game();
		Run("PauseUnpause 1", "speed 0.9", "wait 1");
		// At speed 0.9 for a second the tank still reads 30; at speed 50, six seconds burn 0.5.
		Assert.Equal(30, Truck.truckContainer.fuelCurrent);
		Run("speed 50", "wait 6");
		Assert.Equal(29.5f, Truck.truckContainer.fuelCurrent, 2);

		Gas.input = 1;
		// A hit of 40 costs 5 of 100 health, shows the bar at 0.95 and drops a full pedal to 0.8.
		Assert.Contains("healthBar: image shown, fill 0.95", Run("hit 40"));
		Assert.Equal(95, Truck.truckContainer.currentHealth);
		Assert.Equal(0.8f, Gas.input, 3);
		GameObject piece = Host.Truck().transform.FindChild("Cargo1").GetComponentsInChildren<Collider>()[0].gameObject;
		// A collision with a piece of the truck's own cargo costs no health.
		Host.Truck().SendMessage("OnCollisionEnter", new Collision(piece, new Vector3(40, 0, 0)));
		Assert.Equal(95, Truck.truckContainer.currentHealth);

		string death = Run("hit 800");
		Assert.Contains("+deathWindow", death);
		Assert.Contains("paused", death);
		Assert.Equal(0, Gas.input);
	}

	[Fact]
	public void TheDeathWindowAndItsAdFireOnceAndAnEmptyTankOpensItToo()
	{
		Saved("int tutorNeed 1", "float FUEL 0.05", "float HEALTH 100");
		Game();
		// A tank of 0.05 empties within a second at speed 50, which opens the death window and
		// stops time.
		Assert.Contains("+deathWindow", Run("speed 50", "wait 1"));
		Assert.Equal(0, Time.timeScale);

		Host.Truck().transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		Run("Replay");
		Assert.Equal(1, Time.timeScale);
		// Replay turns a yaw of 90 into 270 and restarts time.
		Assert.Equal(270, Host.Truck().transform.eulerAngles.y, 1);
		// Two fatal hits a second apart give only one ad, and the window stays open.
		Assert.Equal(1, Ads("hit 900", "wait 1", "hit 900"));
		Assert.True(Truck.deathWindow.activeSelf);
	}

	[Fact]
	public void RecoveryRefillsAndRescueGoesBackToTheSavedPlace()
	{
		Saved("int tutorNeed 1", "int money 6000");
		Game();
		Run("PauseUnpause 1", "hit 900", "money_pine");
		// money_pine takes 5000 of the 6000 and restores full health.
		Assert.Equal(1000, Gc.money);
		Assert.Equal(100, Truck.truckContainer.currentHealth);
		Assert.False(Truck.deathWindow.activeSelf);

		Run("hit 900", "speed 50", "wait 1");
		GameObject[] cars = GameObject.FindGameObjectsWithTag("car");
		Assert.NotEmpty(cars);
		Assert.Contains("running", Run("key Alpha0"));
		Assert.Equal(100, Truck.truckContainer.currentHealth);
		// Easy adds 20 to the tank.
		Assert.Equal(50, Truck.truckContainer.fuelCurrent, 1);
		Assert.False(Truck.deathWindow.activeSelf);
		Assert.All(cars, car => Assert.False(car));

		Run("enter garage", "hit 400", "speed 50", "wait 1");
		cars = GameObject.FindGameObjectsWithTag("car");
		Assert.Contains("+loading", Run("Rescue"));
		Assert.Equal(500, Gc.money);
		// Money is now 500, down from 1000, and the truck is back at the new-game start point.
		Assert.Equal(new Vector3(783.6f, 33.5f, 1253), Host.Truck().transform.position);
		Assert.Equal(100, Truck.truckContainer.currentHealth);
		Assert.All(cars, car => Assert.False(car));
		Assert.DoesNotContain("-loading", Run("wait 1.9"));
		// The loading panel closes between 1.9 and 2.1 seconds after Rescue.
		Assert.Contains("-loading", Run("wait 0.2"));
	}

	[Fact]
	public void FuelStationAndRepairShopSellOnePurchaseAtATime()
	{
		Saved("int tutorNeed 1", "int money 3000", "float FUEL 18", "float HEALTH 80");
		Game("Medium");
		Run("PauseUnpause 1");
		Assert.Contains("+btnRefuels", Run("enter fuel"));
		Assert.Contains("-btnRefuels", Run("leave fuel"));

		Run("enter fuel", "reSpawn true", "reSpawn false");
		// The two reSpawn calls at the station charge 1000 only once.
		Assert.Equal(2000, Gc.money);
		// The bar pulses smoothly: no frame jumps between the two colours.
		for (int frame = 0; frame < 30; frame++)
		{
			float green = Truck.imageConteiner.fuelBar.color.g;
			Run("");
			Assert.InRange(Truck.imageConteiner.fuelBar.color.g - green, -0.1f, 0.1f);
		}
		// The tank goes from 18 to about 24, and the check rounds to whole units.
		Assert.Equal(24, Truck.truckContainer.fuelCurrent, 0);
		Assert.NotEqual(Color.white, Truck.imageConteiner.fuelBar.color);
		Assert.Contains("-btnRefuels", Run("wait 1.2"));
		Assert.Equal(Color.white, Truck.imageConteiner.fuelBar.color);

		Run("leave fuel", "enter repair", "reSpawn false", "wait 2.1");
		// The repair takes 1500, leaving 500, and heals 80 back to 100 within 2.1 seconds.
		Assert.Equal(500, Gc.money);
		Assert.Equal(100, Truck.truckContainer.currentHealth, 0);
		Assert.False(Truck.btnRepair.activeSelf);
	}

	[Fact]
	public void SpeedingInTheGarageForTenSecondsIsFined()
	{
		Game();
		Run("PauseUnpause 1", "enter garage", "speed 61", "wait 9.5");
		Assert.Equal(0, Gc.money);
		// 9.5 of the 10 seconds over the limit fill the fine bar to 0.95.
		Assert.Equal(0.95f, Truck.fineFulles.fillAmount, 0.01f);
		Run("speed 60", "wait 0.1", "speed 61", "wait 9.5");
		// Slowing to 60 for a tenth of a second restarts the count, so another 9.5 seconds at 61
		// still brings no fine.
		Assert.Equal(0, Gc.money);

		string fined = Run("wait 0.6");
		// 0.6 seconds more pass the 10, and the 500 fine takes money below zero.
		Assert.Equal(-500, Gc.money);
		Assert.Contains("+failText \"Money penalty:  |  500\"", fined);
		Assert.Contains("-stopSignal", Run("leave garage"));
	}
}
