/*
 * Checks the mission cycle: finding and taking a cargo, pay on reaching the finish city, the
 * failure and dismissal penalties, and how lost cargo and the inner trailer change the pay.
 * Expected pay is the salary plus DistancePay for the city that the mission picked.
 */
using Xunit;
using UnityEngine;

public class MissionTests : Play
{
	// Pay for the distance from the start to each city: 5 per whole 21 units.
	static int DistancePay(int city) => city == 1 ? 145 : 200;

	[Fact]
	public void AMissionIsFoundTakenAndPaidOnArrival()
	{
		Game();
		string found = Run("PauseUnpause 1", "missionSearch 2");
		Assert.Contains("missionText: \"Cargo: Chemicals\"", found);
		Assert.Contains("+cargo2", found);
		Run("MissionSet 2");
		int city = Truck.finishCity;
		Assert.True(Truck.trailers[2].activeSelf);

		string done = Run("enter city" + city);
		// Starting from money 0, Chemicals pay 1200 on top of the distance part.
		Assert.Equal(1200 + DistancePay(city), Gc.money);
		Assert.Contains("+winText \"MISSION COMPLETE", done);
		Assert.False(Truck.truckContainer.missionTaked);
		Assert.Contains("-winText", Run("wait 11"));
		Assert.Equal(Gc.money, PlayerPrefs.GetInt("money"));
	}

	[Fact]
	public void TheNextDeliveryPaysOnlyTheDistanceDrivenWithIt()
	{
		Game();
		Run("PauseUnpause 1", "MissionSet 0");
		Run("enter city" + Truck.finishCity);
		int before = Gc.money;
		// The truck is put back at the start point, so the second delivery counts only the
		// distance from there.
		Host.Truck().transform.position = new Vector3(783.6f, 33.5f, 1253);
		Run("MissionSet 1");
		int city = Truck.finishCity;
		Run("enter city" + city);
		Assert.Equal(900 + DistancePay(city), Gc.money - before);
	}

	[Fact]
	public void FailingCostsHalfTheTakenSalaryAndDismissingCosts2000()
	{
		Saved("int tutorNeed 1", "int money 5000");
		Game();
		Run("missionSearch 2", "MissionSet 2");
		// The penalty of 600 is half the 1200 salary of mission 2.
		Assert.Contains("+failText \"MISSION FAILED  |  PENALITY: 600\"", Run("missionFaild"));
		Assert.Equal(4400, Gc.money);
		Assert.Contains("-failText", Run("wait 6"));

		Run("dismis");
		// Dismissing takes 2000 more and clears the mission and its trailer.
		Assert.Equal(2400, Gc.money);
		Assert.False(Truck.truckContainer.missionTaked);
		Assert.False(Truck.trailers[2].activeSelf);
	}

	[Fact]
	public void LostCargoAndTheInnerTrailerChangeThePay()
	{
		Saved("int tutorNeed 1", "int isTrailer 1");
		Game();
		Run("MissionSet 0");
		GameObject trailer = Truck.trailers[0];
		Collider piece = trailer.GetComponentsInChildren<Collider>()[0];
		// Losing the piece leaves 0 saved parts, putting it back restores 1, and the last exit
		// loses it again before delivery.
		trailer.SendMessage("OnTriggerExit", piece);
		Assert.Equal(0, trailer.GetComponent<CargoController>().cargoPartSaved);
		trailer.SendMessage("OnTriggerEnter", piece);
		Assert.Equal(1, trailer.GetComponent<CargoController>().cargoPartSaved);
		trailer.SendMessage("OnTriggerExit", piece);

		int city = Truck.finishCity;
		Run("enter city" + city);
		// The lost outer load (0) and the full inner one (1) average to half the pay.
		Assert.Equal((600 + 50 + DistancePay(city)) / 2, Gc.money);
	}
}
