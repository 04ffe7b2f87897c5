/*
 * The first ItsMe call drops this fan under physics, flags the main fan, and destroys it after 3
 * seconds.
 */
using UnityEngine;

public class Fan : MonoBehaviour {

	public DriveMe DM;
	public int Imain;
	int Check;

	public void ItsMe()
	{
		if(Check==0)
		{
			Check=1;
			Rigidbody r=	gameObject.AddComponent<Rigidbody>();
			r.mass=5;

			if(Imain==1)
			{
				DM.IsMainFan=true ;
			}

			Destroy(gameObject,3);
		}

	}

}
