/*
 * Spawns traffic bots on child waypoints. Each frame while car is set, it picks a random WP. If
 * that WP lies between minDistanse and maxDistanse from car and fewer than maxCountBot exist, it
 * places a random prefab there. The bot heads to that WP's first next waypoint at speed 15 to 22.
 */
using UnityEngine;
public class spawnbotonwp : MonoBehaviour
{
    public GameObject[] carPrefs;
    WP[] WayPoints;
    public int maxCountBot;
    public int currentCountBot;
    public int maxDistanse;
    public int minDistanse;
    public GameObject car;
    Transform wpForCar;
    void Awake()
    {
        WayPoints = GetComponentsInChildren<WP>();
    }

    void Update()
    {
        if (car)
        {
            wpForCar = WayPoints[Random.Range(0, WayPoints.Length)].transform;
            if (Vector3.Distance(car.transform.position, wpForCar.position) < maxDistanse && Vector3.Distance(car.transform.position, wpForCar.position) > minDistanse && currentCountBot < maxCountBot)
            {
                GameObject bot = Instantiate(carPrefs[Random.Range(0, carPrefs.Length)], wpForCar.position, Quaternion.identity) as GameObject;
                bot.GetComponent<Car>().pustWP = wpForCar;
                // next_wps must be non-empty on any waypoint chosen here.
                bot.GetComponent<Car>().currentWP = wpForCar.GetComponent<WP>().next_wps[0].transform;
                bot.GetComponent<Car>().spawner = this;
                bot.GetComponent<Car>().agent.speed = Random.Range(15, 23);
                currentCountBot++;
            }
        }
    }
}
