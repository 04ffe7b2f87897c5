/*
 * Draws the child transforms in the editor as a white polyline, with a line and a small sphere for
 * each node after the first, so the first node gets no sphere.
 */
using UnityEngine;
using System.Collections.Generic;
public class Resetpoints : MonoBehaviour {
    Color rayColor = Color.white;
	List<Transform> path = new List<Transform>();

    void OnDrawGizmos()
    {
        Gizmos.color = rayColor;

        // The list is rebuilt on every draw, so added or moved children show up at once.
        GetPath();
        for (int i = 0; i < path.Count; i++)
        {
            Vector3 position = path[i].position;
            if (i > 0)
            {
                // Connect the rest of nodes.
                Vector3 previousPosition = path[i - 1].position;
                Gizmos.DrawLine(previousPosition, position);
                Gizmos.DrawWireSphere(position, 0.1f);
            }
        }
    }


    void GetPath()
    {
        Transform[] pathTransform = GetComponentsInChildren<Transform>();
        path = new List<Transform>();

        for (int i = 0; i < pathTransform.Length; i++)
        {

            if (pathTransform[i] != transform)
            {
                path.Add(pathTransform[i]);
            }
        }
    }
}
