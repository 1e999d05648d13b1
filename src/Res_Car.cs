/*
 * Empty component; TruckManager holds one as its mySpawnPoint field.
 */
using UnityEngine;

public class Res_Car : MonoBehaviour {

}
