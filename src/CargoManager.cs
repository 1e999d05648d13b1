using UnityEngine;

/// <summary>
/// Empty component; only TruckManager's unused field carg names it.
/// </summary>
public class CargoManager : MonoBehaviour {

}
