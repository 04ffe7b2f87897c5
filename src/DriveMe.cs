/*
 * Controls the player's car on wheel colliders, plus a fold-out fan mode that lets it fly. On the
 * ground, steering comes from the joystick transform's local x, and RunCar applies rear torque
 * from the arrow keys or the UI pedal flags. With the fans out (PlaneTakeClick), reaching 45 km/h
 * switches to flight: the transform is moved directly and turned by the joystick. StartSkyFly and
 * FanFlag arm IsTriger and DestroyFan after 3 seconds. After that, hitting tagged scenery folds
 * the fans, and dust on a fan collider detaches that Fan. Losing the main fan sets IsMainFan,
 * which ends flight and blocks take-off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DriveMe : MonoBehaviour
{
	public float currentsteer;
	public float speed;
	public Vector3 Center;

	public bool forCheck = false;
	public bool revCheck = false;
	
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
	
	/// <summary>
	/// Compared with speed in km/h.
	/// </summary>
	float topSpeed = 50f;
	float brakeTorque = 1500f;
	float maxTroque = 500f;
	float decellarationSpeed = 200f;

	public RawImage flyON;
	public RawImage flyOFF;

	public Transform JoyObject;
    GameObject tempmale;
    string MyName;
	/// <summary>
	/// True while flying; RunCar is skipped, so the wheel torques set at take-off stay as they are.
	/// </summary>
	bool IsFlyCar;
	bool IsFan;
	/// <summary>
	/// Set 3 s into flight. Both the trigger landing and the roll auto-levelling need it.
	/// </summary>
	bool IsTriger;
	/// <summary>
	/// A "dust" hit on a FAN collider reaches Fan.ItsMe only while this is true.
	/// </summary>
	public bool DestroyFan;
	public bool IsMainFan;

	
	public Renderer R1;
	public Camera secondcamera;
	public Camera maincamera;


	
	// Use this for initialization
	void Start ()
	{
		particle1.SetActive(false);
		particle2.SetActive(false);
		flyOFF.enabled=false;
		flyON.enabled=false;

		GetComponent<Rigidbody>().centerOfMass =Center;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!IsFlyCar)
		{
			// A joystick local x of 1.5 gives a 30° steer angle.
			currentsteer=JoyObject.transform.localPosition.x*20;
			RunCar();

			if(IsFan && !IsMainFan && speed>=45)
			{
				GetComponent<Rigidbody>().useGravity=false;
				// Started by name, so StopCoroutine("StartSkyFly") can cancel it.
				StartCoroutine("StartSkyFly");
				IsFlyCar=true;

				// The rear wheels are locked at take-off, and flight mode never releases them.
				RearLeftWheel.brakeTorque=brakeTorque;
				RearRightWheel.brakeTorque=brakeTorque;
				RearLeftWheel.motorTorque=0;
				RearRightWheel.motorTorque=0;

			}

		}
		else
		{

			currentsteer=0;

			// 10 units per second along the car's local forward axis.
			transform.Translate(Vector3.forward  * Time.deltaTime * 10);

			float valuex=	JoyObject.transform.localPosition.x;

		float lefttilt=0;
		float righttilt=0;
		// Half the joystick x goes to yaw and the opposite half to roll, each frame: an x of 2
		// gives 1° of yaw and -1° of roll.
		if(valuex>0 || valuex<0)
		{
			lefttilt= valuex/2;
			righttilt= -valuex/2;
		}
			
		float valuey=	JoyObject.transform.localPosition.y;

			float up=0;
			if(valuey>0 ||  valuey<0)
			{
				// A joystick y of 3 pitches by -1° per frame.
				up= -valuey/3;
			}
		
		transform.Rotate(up, lefttilt,righttilt);

			// With the joystick centred and IsTriger set, roll eases toward the nearer of 0 or
			// 360: 190° targets 360, and 170° targets 0.
			if(	JoyObject.transform.localPosition.x==0 )
			{
				if(	JoyObject.transform.localPosition.y==0 && IsTriger )
				{

					float zToSet=0;

					if(transform.eulerAngles.z >180)
						zToSet=360;
		
		Vector3 v = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,zToSet);
		transform.eulerAngles = Vector3.Slerp(transform.eulerAngles, v, Time.deltaTime * 1);

				}
			}



		}

		// Caps altitude at 40 in both modes.
		if(transform.position.y>40)
		{
			transform.position=new Vector3(transform.position.x,40,transform.position.z);

		}
	}
	

	void RunCar()
	{
		speed=GetComponent<Rigidbody>().velocity.magnitude*3.6f;

		FrontLeftWheel.steerAngle=	currentsteer;
		FrontRightWheel.steerAngle=	currentsteer;

		if(Input.GetKey("up") ||forCheck)
		{
			// Pressing forward while the rear wheels still turn backward (rpm below -1) brakes at
			// 1500 instead of driving, so the car stops before it changes direction. Reverse
			// mirrors this with rpm above 1.
			if(RearLeftWheel.rpm < -1 || RearRightWheel.rpm < -1)
			{
				RearLeftWheel.brakeTorque=brakeTorque;
				RearRightWheel.brakeTorque=brakeTorque;
			}
			else
			
				if(speed<=topSpeed)
			{
				RearLeftWheel.motorTorque=maxTroque;
				RearRightWheel.motorTorque=maxTroque;
				RearLeftWheel.brakeTorque=0;
				RearRightWheel.brakeTorque=0;
			}
		else
		{
			// Above topSpeed the car coasts against the 200 brake.
			RearLeftWheel.motorTorque=0;
			RearRightWheel.motorTorque=0;
			RearLeftWheel.brakeTorque=decellarationSpeed;
			RearRightWheel.brakeTorque=decellarationSpeed;
		}
		}
		else if(Input.GetKey("down")||revCheck )
		{
			if( RearLeftWheel.rpm >1 || RearRightWheel.rpm>1)
			{
				RearLeftWheel.brakeTorque=brakeTorque;
				RearRightWheel.brakeTorque=brakeTorque;
			}
			else
				
			if(speed<=topSpeed)
			{
				RearLeftWheel.motorTorque=maxTroque*-1;
				RearRightWheel.motorTorque=maxTroque*-1;
				RearLeftWheel.brakeTorque=0;
				RearRightWheel.brakeTorque=0;
			}
		else
		{
			RearLeftWheel.motorTorque=0;
			RearRightWheel.motorTorque=0;
			RearLeftWheel.brakeTorque=decellarationSpeed;
			RearRightWheel.brakeTorque=decellarationSpeed;
		}
		}
		else
		{
			// With no input, the same coasting brake slows the car.
			RearLeftWheel.motorTorque=0;
			RearRightWheel.motorTorque=0;
			RearLeftWheel.brakeTorque=decellarationSpeed;
			RearRightWheel.brakeTorque=decellarationSpeed;

		}


	}

	/// <summary>
	/// Hooks for the UI pedals: pressing sets one direction, and releasing clears both.
	/// </summary>
	public void LiverDown()
	{
		forCheck = true;
		revCheck = false;
	}

	public void LiverUp()
	{
		forCheck = false;
		revCheck = false;
	}

	public void BreakDown()
	{
		forCheck = false;
		revCheck = true;
	}

	public void BreakUp()
	{
		forCheck = false;
		revCheck = false;
	}

    public void RestartClick()
    {
        Application.LoadLevel("Main");
    }

	/// <summary>
	/// Toggles the fans. Opening them plays "Take 001" forward and starts FanFlag. Closing plays it
	/// backward from its end, restores gravity and physics, clears every flight flag and stops both
	/// coroutines.
	/// </summary>
	public void PlaneTakeClick()
	{

		if(this.IsFan==false)
		{
			particle1.SetActive(true);
			particle2.SetActive(true);

			Debug.Log ("flyOFF");
			flyOFF.enabled=true;
			flyON.enabled=false;

			this.gameObject.GetComponent<Animation>()["Take 001"].speed = 1.0f; 
			this.gameObject.GetComponent<Animation>().Play("Take 001");


			this.IsFan=true;
			StartCoroutine("FanFlag");

		}
		else if(this.IsFan==true)
		{
			Debug.Log ("flyON");
			
			particle1.SetActive(false);
			particle2.SetActive(false);
			flyON.enabled=true;
			flyOFF.enabled=false;

			this.gameObject.GetComponent<Animation>()["Take 001"].speed = -1.0f; 
			this.gameObject.GetComponent<Animation>()["Take 001"].time = this.gameObject.GetComponent<Animation>()["Take 001"].length; 
			this.gameObject.GetComponent<Animation>().Play("Take 001");

			GetComponent<Rigidbody>().useGravity=true;
			// Clears kinematic in case the fans fold inside StartSkyFly's 0.1 s kinematic window.
			GetComponent<Rigidbody>().isKinematic=false;

			this.IsFlyCar=false;
			this.IsFan=false;
			this.IsTriger=false;
			this.DestroyFan=false;
			
			StopCoroutine("StartSkyFly");
			StopCoroutine("FanFlag");
		}
	}

	/////////////dust////////

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="dust")
		{
			// contacts[0].thisCollider is this car's collider that touched, so the check is on the
			// car's part, not on the dust.
			if( DestroyFan==true && col.contacts[0].thisCollider.gameObject.tag=="FAN" )
			{
				Fan f=col.contacts[0].thisCollider.gameObject.GetComponentInChildren<Fan>();
				if(f!=null)
				{
					f.ItsMe();
				}
				// IsMainFan is set by Fan.ItsMe when the main fan breaks off, which ends flight
				// here.
				if(IsMainFan)
				{
					GetComponent<Rigidbody>().useGravity=true;
					GetComponent<Rigidbody>().isKinematic=false;
					
					IsFlyCar=false;
					IsFan=false;
					IsTriger=false;
					
					StopCoroutine("StartSkyFly");
					StopCoroutine("FanFlag");
				}

			}
		}
		else if(col.gameObject.tag=="dust" || col.gameObject.tag=="wood" || col.gameObject.tag=="ground" || col.gameObject.tag=="Untagged" || col.gameObject.tag=="ENEMY")
		{
			
			Camera c;
			
			// The crash sound plays only if R1 is inside the frustum of whichever camera is
			// enabled; otherwise it is stopped.
			if(maincamera.enabled==true)
				c=maincamera;
			else
				c=secondcamera;
			
			
			// check visible
			if(IsVisibleFrom(R1,c))
			{
				GameObject objBGSound=GameObject.Find("ForSound");
				BGSound script= objBGSound.GetComponent<BGSound>();
				script.carAccsidentPlay();
			}
			else 
			{
				GameObject objBGSound=GameObject.Find("ForSound");
				BGSound script= objBGSound.GetComponent<BGSound>();
				script.carAccsidentstop();

			}
		}

	}

	public GameObject particle1;
	public GameObject particle2;

	IEnumerator mafiarun()
	{
		yield return new WaitForSeconds(20f);	
		string mafiatrigger="Male_Character/"+gameObject.name+"/mafia_trigger";
		GameObject mafiatriggerobj = GameObject.Find(mafiatrigger);
		mafiatriggerobj.GetComponent<SphereCollider>().enabled=true;
		
	}

	void OnTriggerEnter(Collider col)
	{

		if(col.gameObject.tag=="dust"  ||col.gameObject.tag=="wood" || col.gameObject.tag=="ground" || col.gameObject.tag=="Untagged" || col.gameObject.tag=="ENEMY" )
		{

			// Landing by trigger needs IsTriger, so it can happen only 3 s or more into flight. It
			// folds the fans the same way PlaneTakeClick's second branch does.
			if(IsFan==true&&IsFlyCar==true&&IsTriger==true)
			{
				this.gameObject.GetComponent<Animation>()["Take 001"].speed = -1.0f; 
				this.gameObject.GetComponent<Animation>()["Take 001"].time = this.gameObject.GetComponent<Animation>()["Take 001"].length; 
				this.gameObject.GetComponent<Animation>().Play("Take 001");

				GetComponent<Rigidbody>().useGravity=true;
				GetComponent<Rigidbody>().isKinematic=false;

				this.IsFlyCar=false;
				this.IsFan=false;
				this.IsTriger=false;
				this.DestroyFan=false;

				StopCoroutine("StartSkyFly");
				StopCoroutine("FanFlag");


				particle1.SetActive(false);
				particle2.SetActive(false);
				flyOFF.enabled=false;
				flyON.enabled=true;


			}


		}
	}

	/// <summary>
	/// After 3 s, unless the main fan is gone, the body is made kinematic for 0.1 s and IsTriger is
	/// armed.
	/// </summary>
	IEnumerator StartSkyFly()
	{


		yield return new WaitForSeconds(3);
		if(!IsMainFan)
		{
			GetComponent<Rigidbody>().isKinematic = true;
			IsTriger=true;
			yield return new WaitForSeconds(0.1f);
			GetComponent<Rigidbody>().isKinematic = false;
			GetComponent<Rigidbody>().useGravity=false;
		}

	}

	public bool IsVisibleFrom(Renderer renderer, Camera camera)
	{
			// Checks only the renderer's bounding box against the frustum planes, with no
			// occlusion test.
			Plane[] frustumPlanes = GeometryUtility.CalculateFrustumPlanes(camera);
			return GeometryUtility.TestPlanesAABB(frustumPlanes, renderer.bounds);
	}


	/// <summary>
	/// Arms DestroyFan 3 s after the fans open, unless the main fan is gone.
	/// </summary>
	IEnumerator FanFlag()
	{
		yield return new WaitForSeconds(3);
		if(!IsMainFan)
		{
			DestroyFan =true;

		}
	}



}
