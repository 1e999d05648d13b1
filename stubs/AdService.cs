// Stand-in for the ad service: it only logs that an ad would show.
using UnityEngine;

public class GBNHZshow
{
	public static GBNHZshow instance = new GBNHZshow();

	public void ShowNow()
	{
		Debug.Log("GBNHZshow: an ad would show now");
	}
}
