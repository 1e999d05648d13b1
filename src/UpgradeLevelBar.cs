using UnityEngine;
using UnityEngine.UI;

public class UpgradeLevelBar : MonoBehaviour {
	public int lvlSusla;
	public Sprite grade;
	public Image[] upgradeI = new Image[10];
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the grade sprite on the first lvlSusla slots; a level above 10 overruns the array.
		for (int i = 0; i <= lvlSusla - 1; i++) {
			upgradeI[i].sprite = grade;
				}
	}
}
