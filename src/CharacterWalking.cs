/*
 * Walks this object in a loop through the child transforms of pathGroup. Each frame while Walk is
 * set, it advances to the next waypoint once it is within distance of the current one, turns to
 * face it and moves forward at speed.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterWalking : MonoBehaviour {
	public float speed = 2f;
	public bool Walk = true;
    public float distance;
	List<Transform> path = new List<Transform>();
	public Transform pathGroup;
	public int curentObj = 0;
    float ResetTime = 10f;
    bool Reset = true;
    Vector3 MyLastPosition;
    Vector3 MyStartPosition;
    Quaternion MyStartRotation;

    bool death = false;
    // Use this for initialization
	void Start ()
	{
        GetPath();
        MyStartPosition = this.transform.position;
        MyStartRotation = this.transform.rotation;
        MyLastPosition = this.transform.position;
    }

        
	
	void GetPath()
	{

      // GetComponentsInChildren includes pathGroup itself, which is filtered out; the rest keep
      // hierarchy order, which becomes the walking order, and pathGroup needs at least one child.
      Transform[] pathTransform = pathGroup.GetComponentsInChildren <Transform>();
        path = new List<Transform>();
	

      	for (int i =0; i< pathTransform.Length; i++)
        {
           
		if(pathTransform[i] != pathGroup)
            {
                path.Add(pathTransform[i]);
            }
        }
    }

	void GetSteer()
	{

        float distance2 = Vector3.Distance(transform.position, path[curentObj].position);
        if (distance2 < distance)
        {

			curentObj++;


        }
        // After the last waypoint the index wraps to 0, so with 4 waypoints it goes 2, 3, 0.
        if (curentObj >= path.Count)
        {
            curentObj = 0;
        }
    }

	// Update is called once per frame
	void Update () {

       
        if (Walk == true)
        {
            GetSteer();
            transform.LookAt(path[curentObj]);
            // Translate moves in local space, so after LookAt forward points at the waypoint.
            transform.Translate(Vector3.forward * Time.deltaTime * speed);
        }
        if (death == true)
        {
            GameObject cameraf = GameObject.Find("MainCamera");
            if (distance > 10f)
            {

            Transform TriggerX = this.transform.FindChild("Trigger");
            if (TriggerX)
               TriggerX.gameObject.SetActive(true); 

            Walk = true;
            Reset = true;
            death = false;
            }
            }
       }

}
