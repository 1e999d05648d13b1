/*
 * Waypoint graph node. In the editor it draws a magenta line to each non-null next waypoint, both
 * ends raised 0.2 units.
 */
using UnityEngine;
using System.Collections.Generic;

public class WP : MonoBehaviour
{
    public List<Transform> next_wps;
    public GameObject wpPrefab;
    public Transform prev_wps;
    void OnDrawGizmos()
    {
        foreach (Transform n in next_wps)
        {
            if (n != null)
            {
                Gizmos.color = Color.magenta;
                Gizmos.DrawLine(new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z), new Vector3(n.position.x, n.position.y + 0.2f, n.position.z));
            }
        }
    }
}
