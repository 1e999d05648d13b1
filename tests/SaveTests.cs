/*
 * Checks the full and tutorial-only saves, reloading, the Z key wipe, the return to the menu and
 * how often that return shows an ad.
 */
using UnityEngine;
using Xunit;

public class SaveTests : Play
{
	[Fact]
	public void SaveWipeNewGameDeleteAndMenu()
	{
		Saved("int tutorNeed 1", "int money 900");
		Game("Hard");

		Assert.Contains("+failText \"GAME SAVED\"", Run("SavePlayerPrefs"));
		Assert.Equal(900, PlayerPrefs.GetInt("money"));
		Run("SaveTutor");
		Assert.Equal(1, PlayerPrefs.GetInt("tutorNeed"));
		// SaveTutor keeps tutorNeed at 1 but removes the money key.
		Assert.False(PlayerPrefs.HasKey("money"));

		Assert.Contains("scene 1", Run("loadGame"));
		Assert.Equal(3, Gc.difficulty);
		Assert.True(Gc.tutor.activeSelf);

		Run("key Z");
		Assert.False(PlayerPrefs.HasKey("difficulty"));
		Assert.Contains("scene 0", Run("LoadMenu"));
	}

	[Fact]
	public void EveryThirdReturnToTheMenuShowsAnAdFromTheFourthOn()
	{
		Game();
		// Returns 1 to 3 show no ad, 4 shows one, 5 and 6 none, and 7 one.
		Assert.Equal(0, Ads("LoadMenu", "Easy", "LoadMenu", "Easy", "LoadMenu", "Easy"));
		Assert.Equal(1, Ads("LoadMenu", "Easy"));
		Assert.Equal(0, Ads("LoadMenu", "Easy", "LoadMenu", "Easy"));
		Assert.Equal(1, Ads("LoadMenu"));
	}
}
