using UnityEngine;

/// <summary>
/// Marks a mission cube with its city; ids start at 1, so misCube[cityId - 1] is this cube.
/// </summary>
public class CityInfo : MonoBehaviour {
	public int cityId;
}
