using UnityEngine;

public class CFX_AutoRotate : MonoBehaviour 
{
	public Vector3 rotation;
	public Space space = Space.Self;
	
	// Update is called once per frame
	void Update () 
	{	
		// rotation is in degrees per second. Scaling by deltaTime keeps the spin rate the same at
		// any frame rate.
		transform.Rotate (rotation*Time.deltaTime, space);	
	}
}
