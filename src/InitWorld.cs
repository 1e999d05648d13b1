/*
 * Instantiates the assigned Map prefab once when the scene starts.
 */
using UnityEngine;

public class InitWorld : MonoBehaviour {
	public GameObject Map;
	void Start () 
	{
		Instantiate (Map);
	}
	void Update () {
	
	}
}
