/*
 * Enters a game at Easy through Game, types commands and checks the steering modes, camera
 * presets, light sets, pausing, the pause ad counter, and the bot traffic around the truck.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ControlTests : Play
{
	[Fact]
	public void ControlsCameraLightsPauseAndTheScreenHelpers()
	{
		Game();
		RCCCarControllerV2 car = Host.Truck().GetComponent<RCCCarControllerV2>();
		Run("ChangeControl 1");
		Assert.True(car.useAccelerometerForSteer && !car.steeringWheelControl);
		Run("ChangeControl 2");
		Assert.True(!car.useAccelerometerForSteer && car.steeringWheelControl);
		Run("ChangeControl 3");
		Assert.False(car.useAccelerometerForSteer || car.steeringWheelControl);

		// The camera starts at height 10, offset 8 and distance 5; each CamChange moves it to the
		// next preset.
		Assert.Equal((10f, 8f, 5f), (Gc.trCam.height, Gc.trCam.heightOffset, Gc.trCam.distance));
		Run("CamChange");
		Assert.Equal((12f, 6f, 20f), (Gc.trCam.height, Gc.trCam.heightOffset, Gc.trCam.distance));
		Run("CamChange");
		Assert.Equal((32f, 6f, 9f), (Gc.trCam.height, Gc.trCam.heightOffset, Gc.trCam.distance));

		// Each call switches on the next light set: 1, then 2, then back to 0.
		Assert.Contains("+lights1", Run("lightChanger"));
		Assert.Contains("+lights2", Run("lightChanger"));
		Assert.Contains("+lights0", Run("lightChanger"));

		Assert.Contains("running", Run("PauseUnpause 1"));
		Assert.Same(Gc.steer, car.steeringWheelTexture);
		Assert.False(GameObject.Find("hideme").GetComponent<Image>().enabled);
		Assert.False(GameObject.Find("hideme").GetComponent<Button>().enabled);
		Run("damageShow", "wait 1");
		Assert.Equal(new Color(1, 0, 0, 0), GameObject.Find("damage").GetComponent<Image>().color);
		Assert.Contains("paused", Run("PauseUnpause 0"));
		Assert.Null(car.steeringWheelTexture);
	}

	[Fact]
	public void EverySecondPauseShowsAnAd()
	{
		Game();
		// Four calls in a row give 0, 1, 0 and 1 ads, so only every second pause shows one.
		Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { Ads("incPauseCounter"), Ads("incPauseCounter"), Ads("incPauseCounter"), Ads("incPauseCounter") });
	}

	[Fact]
	public void BotsSpawnAroundTheTruckDriveTheirWaypointsAndLeaveWhenFar()
	{
		Game();
		// Eight lines from the Gizmos stub are expected after one second of running.
		Assert.Equal(8, Regex.Matches(Logged("PauseUnpause 1", "wait 1", "OnDrawGizmos"), "Gizmos line").Count);
		Car[] cars = GameObject.FindGameObjectsWithTag("car").Select(c => c.GetComponent<Car>()).ToArray();
		Assert.Equal(Gc.spawnCar.maxCountBot, cars.Length);
		Assert.Equal(cars.Length, Gc.spawnCar.currentCountBot);
		Assert.All(cars, car => Assert.InRange(car.agent.speed, 15, 22));
		Transform[] first = cars.Select(c => c.pustWP).ToArray();

		Run("wait 6");
		for (int i = 0; i < cars.Length; i++)
		{
			Assert.NotSame(first[i], cars[i].pustWP);
			// After six seconds each bot has passed a new waypoint and now heads for the first
			// next waypoint of that one.
			Assert.Same(cars[i].pustWP.GetComponent<WP>().next_wps[0], cars[i].currentWP);
		}

		// With the truck moved away from the bots, half a second is enough for all of them to be
		// gone and the bot count to return to 0.
		Host.Truck().transform.position = new Vector3(0, 33, 0);
		Run("wait 0.5");
		Assert.All(cars, car => Assert.False(car));
		Assert.Equal(0, Gc.spawnCar.currentCountBot);
	}
}
