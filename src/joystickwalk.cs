/*
 * Drives the player character from an on-screen joystick handle, the arrow keys, and trigger
 * contact with vehicles. Each frame, Update reads JoyObject's local position against a ladder of
 * thresholds. It writes a speed into the static Controller3DExample.movementSpeed and cross-fades
 * a clip on bullObject's Animation component. When one of FireBullet's pistol, ak47 or rpg
 * run-firing flags is 1, it uses that weapon's run clip; otherwise it uses plain run or walk. The
 * trigger handlers find vehicles by their parent object's name. They show or hide the drive
 * button, start or stop the horn, and store a vehicle id in PlayerPrefs, with Start resetting the
 * shared statics first.
 */
using UnityEngine;
using UnityEngine.UI;


public class joystickwalk : MonoBehaviour

{



	/// <summary>
	/// Static flag that Update sets to 1 whenever the stick passes any threshold. Within this class
	/// only Start sets it back to 0, so once the stick has moved it stays 1 for the rest of the
	/// scene unless other code clears it.
	/// </summary>
	public static int animStop = 0;

	/// <summary>
	/// Joystick handle whose localPosition.x and localPosition.y are compared against the
	/// thresholds in Update. The x thresholds (0.05 and 0.080) are much smaller than the y
	/// thresholds (0.01 and 0.5), so the two axes are on different scales.
	/// </summary>
	public Transform JoyObject;

	/// <summary>
	/// Must carry an Animation component holding every sam_ clip named in Update. The component is
	/// fetched again with GetComponent on each call rather than cached.
	/// </summary>
	public GameObject bullObject;

	/// <summary>
	/// Static value that Start and OnTriggerExit set to 0. This class never sets it to anything
	/// else, and leaving AI_Car_1 is the one vehicle exit that does not reset it.
	/// </summary>
	public static int mainrun;

	/// <summary>
	/// Drive button, hidden at Start and shown on entering a vehicle trigger except on level 6 or
	/// for the helicopter. Every vehicle exit hides it again.
	/// </summary>
	public RawImage BT_Car_Drive;

	public GameObject mainOJK;

	/// <summary>
	/// The keyboard block at the end of Update runs only while this is true; it starts true and
	/// this class never changes it.
	/// </summary>
	private bool IsHero = true;

	/// <summary>
	/// Latched by the up arrow: set on key down, cleared on key up, so holding the key keeps the
	/// hero moving forward.
	/// </summary>
	private bool RunMe;

	private bool IsReverse;

	/// <summary>
	/// Forward speed for the keyboard run, in units per second, because it is multiplied by
	/// Time.deltaTime; at 60 frames per second each frame moves about 0.083 units.
	/// </summary>
	private float RunSpeed = 5f;

	private float fp;

	private float lp;

	private float DragDistanse;

	/// <summary>
	/// LeftTurn and RightTurn are never true together: each key-down sets one and clears the other,
	/// and either key-up clears both. So with both arrows held, releasing one stops turning even
	/// though the other is still down.
	/// </summary>
	private bool LeftTurn;

	private bool RightTurn;

	private bool animcheck;

    bool animcheck1 = true;

	/// <summary>
	/// Target the character is turned toward with LookAt in some forward-moving branches, but only
	/// while DestroyBullet.ply_rotation is 1.
	/// </summary>
	public Transform playerRotation1;

	// Use this for initialization

	void Start()

	{

		// Static fields keep their values across scene loads in the same run, so both statics are
		// reset here before any Update reads or writes them.
		animStop = 0;

		// Hidden until a vehicle trigger is entered.
		BT_Car_Drive.enabled = false;



		mainrun = 0;



		// Overwrites the stored ply_rotation1 with 0 on every start, so a value saved earlier is
		// not carried into this scene.
		PlayerPrefs.SetInt("ply_rotation1", 0);



	}



	// Update is called once per frame

	void Update()

	{

		// The weapon branches are checked in order pistol, ak47, rpg, so if more than one flag is
		// 1 the pistol branch wins. If none is 1, the final else plays unarmed clips. Inside each
		// branch the same eight-step ladder runs: x high, x low, y high, y low, then the negative
		// x and y cases.
		if(FireBullet.pistol_run_firing == 1)

		{



			// Because x is tested before y, a stick at (0.06, 0.7) takes the x > 0.05 branch and
			// gets speed 1.0, even though y alone would give 3.0. With |x| ≤ 0.05 and |y| ≤ 0.01
			// no branch matches, so speed and animation stay as they were last set.
			if(JoyObject.transform.localPosition.x > 0.080f)

			{

				// Far stick deflection sets speed 3.0 and near deflection sets 1.0 while
				// run-firing. The unarmed branch uses 3.0 and 0.5 instead.
				Controller3DExample.movementSpeed = 3.0f;

				// The three unarmed clips are stopped before the cross-fade so only the weapon run
				// clip remains active.
				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_pistolRUN");



                // Only the positive x and positive y far-deflection branches turn the character
                // toward playerRotation1. The other branches leave its facing as it was.
                if (DestroyBullet.ply_rotation == 1)

                {

                    Debug.Log("y4561");

                    bullObject.transform.LookAt(playerRotation1);

                }

                animStop = 1;



			}else if(JoyObject.transform.localPosition.x > 0.05f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_pistolRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.y > 0.5f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_pistolRUN");



                if (DestroyBullet.ply_rotation == 1)

                {

                    Debug.Log("y4561");

                    bullObject.transform.LookAt(playerRotation1);

                }

                animStop = 1;



			}else if(JoyObject.transform.localPosition.y > 0.01f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_pistolRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.x < -0.080f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_pistolRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.x < -0.05f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_pistolRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.y < -0.5f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_pistolRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.y < -0.01f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_pistolRUN");

				animStop = 1;



			}

		}else if(FireBullet.ak47_run_firing == 1)	

		{



			// Same ladder as the pistol branch with the ak47 run clip; only the positive x and y
			// far branches apply LookAt.
			if(JoyObject.transform.localPosition.x > 0.080f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_ak47RUN");

                if (DestroyBullet.ply_rotation == 1)

                {

                    bullObject.transform.LookAt(playerRotation1);

                }

				animStop = 1;

			}else if(JoyObject.transform.localPosition.x > 0.05f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_ak47RUN");

				animStop = 1;

			}else if(JoyObject.transform.localPosition.y > 0.5f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_ak47RUN");

                if (DestroyBullet.ply_rotation == 1)

                {

                    bullObject.transform.LookAt(playerRotation1);

                }

				animStop = 1;

			}else if(JoyObject.transform.localPosition.y > 0.01f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_ak47RUN");

				animStop = 1;

			}else if(JoyObject.transform.localPosition.x < -0.080f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_ak47RUN");

				animStop = 1;

			}else if(JoyObject.transform.localPosition.x < -0.05f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_ak47RUN");

				animStop = 1;

			}else if(JoyObject.transform.localPosition.y < -0.5f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_ak47RUN");

				animStop = 1;

			}else if(JoyObject.transform.localPosition.y < -0.01f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_ak47RUN");

				animStop = 1;

			}

		}else if(FireBullet.rpg_run_firing == 1)	

		{



			// Same ladder again for the rpg run clip, with LookAt in the positive x and y far
			// branches.
			if(JoyObject.transform.localPosition.x > 0.080f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_rpgRUN");



                if (DestroyBullet.ply_rotation == 1)

                {

                    Debug.Log("y4561");

                    bullObject.transform.LookAt(playerRotation1);

                }

                animStop = 1;



			}else if(JoyObject.transform.localPosition.x > 0.05f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_rpgRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.y > 0.5f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_rpgRUN");



                if (DestroyBullet.ply_rotation == 1)

                {

                    Debug.Log("y4561");

                    bullObject.transform.LookAt(playerRotation1);

                }

                animStop = 1;



			}else if(JoyObject.transform.localPosition.y > 0.01f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_rpgRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.x < -0.080f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_rpgRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.x < -0.05f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_rpgRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.y < -0.5f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_rpgRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.y < -0.01f)

			{

				Controller3DExample.movementSpeed = 1.0f;

				bullObject.GetComponent<Animation>().Stop("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_idle");

				bullObject.GetComponent<Animation>().CrossFade("sam_rpgRUN");

				animStop = 1;



			}

		}else

		{

			// Reaching here means none of the three flags equals 1, so any other value is forced
			// back to 0.
			FireBullet.pistol_run_firing = 0;

			FireBullet.ak47_run_firing = 0;

			FireBullet.rpg_run_firing = 0;



			// All three weapon run clips are stopped on every frame in this branch, including
			// frames where the stick sits in the dead zone and no clip below is started.
			bullObject.GetComponent<Animation>().Stop("sam_pistolRUN");

			bullObject.GetComponent<Animation>().Stop("sam_ak47RUN");

			bullObject.GetComponent<Animation>().Stop("sam_rpgRUN");



			// The unarmed ladder uses the same thresholds but chooses between sam_run at speed 3.0
			// and sam_walk at speed 0.5.
			if(JoyObject.transform.localPosition.x > 0.080f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().CrossFade("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_pistolRUN");

				bullObject.GetComponent<Animation>().Stop("sam_ak47RUN");

				bullObject.GetComponent<Animation>().Stop("sam_rpgRUN");



                // The LookAt toward playerRotation1 happens here and in the positive y run branch
                // only, and only when ply_rotation is 1.
                if (DestroyBullet.ply_rotation == 1)

                {

                    FireBullet.pistol_run_firing = 0;

                    FireBullet.ak47_run_firing = 0;

                    FireBullet.rpg_run_firing = 0;

                    bullObject.transform.LookAt(playerRotation1);

                }

                animStop = 1;

            }else if(JoyObject.transform.localPosition.x > 0.05f)

			{

				// Low positive x deflection walks rather than runs. For example, x = 0.06 fails
				// the 0.080 test, passes 0.05, and gives speed 0.5 with the walk clip.
				Controller3DExample.movementSpeed = 0.5f;

				bullObject.GetComponent<Animation>().CrossFade("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_pistolRUN");

				bullObject.GetComponent<Animation>().Stop("sam_ak47RUN");

				bullObject.GetComponent<Animation>().Stop("sam_rpgRUN");



				animStop = 1;
            }
            else if(JoyObject.transform.localPosition.y > 0.5f)

			{

				// The y run threshold of 0.5 is far above the 0.01 walk threshold, so most
				// vertical travel of the handle walks.
				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().CrossFade("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_pistolRUN");

				bullObject.GetComponent<Animation>().Stop("sam_ak47RUN");

				bullObject.GetComponent<Animation>().Stop("sam_rpgRUN");

				animStop = 1;



                if (DestroyBullet.ply_rotation == 1)

                {

                    Debug.Log("y1");

                    FireBullet.pistol_run_firing = 0;

                    FireBullet.ak47_run_firing = 0;

                    FireBullet.rpg_run_firing = 0;

                    bullObject.transform.LookAt(playerRotation1);

                }



            }else if(JoyObject.transform.localPosition.y > 0.01f)

			{

				// Walking in any direction moves at 0.5 and plays the walk clip; running at 3.0
				// needs the stick past 0.5 on y or 0.080 on x.
				Controller3DExample.movementSpeed = 0.5f;

				bullObject.GetComponent<Animation>().CrossFade("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_pistolRUN");

				bullObject.GetComponent<Animation>().Stop("sam_ak47RUN");

				bullObject.GetComponent<Animation>().Stop("sam_rpgRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.x < -0.080f)

			{

				// Negative x and y run branches do not apply LookAt, so the character keeps
				// whatever facing the controller gives it.
				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().CrossFade("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_pistolRUN");

				bullObject.GetComponent<Animation>().Stop("sam_ak47RUN");

				bullObject.GetComponent<Animation>().Stop("sam_rpgRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.x < -0.05f)

			{

				Controller3DExample.movementSpeed = 0.5f;

				bullObject.GetComponent<Animation>().CrossFade("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_pistolRUN");

				bullObject.GetComponent<Animation>().Stop("sam_ak47RUN");

				bullObject.GetComponent<Animation>().Stop("sam_rpgRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.y < -0.5f)

			{

				Controller3DExample.movementSpeed = 3.0f;

				bullObject.GetComponent<Animation>().CrossFade("sam_run");

				bullObject.GetComponent<Animation>().Stop("sam_pistolRUN");

				bullObject.GetComponent<Animation>().Stop("sam_ak47RUN");

				bullObject.GetComponent<Animation>().Stop("sam_rpgRUN");

				animStop = 1;



			}else if(JoyObject.transform.localPosition.y < -0.01f)

			{

				Controller3DExample.movementSpeed = 0.5f;

				bullObject.GetComponent<Animation>().CrossFade("sam_walk");

				bullObject.GetComponent<Animation>().Stop("sam_pistolRUN");

				bullObject.GetComponent<Animation>().Stop("sam_ak47RUN");

				bullObject.GetComponent<Animation>().Stop("sam_rpgRUN");

				animStop = 1;



			}



		}











		// Keyboard control runs after the joystick ladder on every frame and is independent of it.
		// Arrow keys rotate and translate this object's own transform, not bullObject.
		if(IsHero)

		{

			// GetKeyDown and GetKeyUp are true only on the frame of the change, so the turn state
			// is latched in booleans to keep turning while the key is held.
			if(Input.GetKeyDown("left"))

			{

				LeftTurn = true;	

				RightTurn = false;	

			}



			if(Input.GetKeyUp("left"))	

			{

				LeftTurn = false;	

				RightTurn = false;	

			}

			if(Input.GetKeyDown("right"))

			{

				LeftTurn = false;	

				RightTurn = true;	

			}



			if(Input.GetKeyUp("right")){	

				LeftTurn = false;	

				RightTurn = false;	

			}



			//Forward



			if(Input.GetKeyDown("up"))

			{

				// Latches forward movement until the up arrow is released.
				RunMe = true;

			}



			if(Input.GetKeyUp("up"))

			{ 

				RunMe = false;

			}



			// Hero turn left and right

			if(LeftTurn)this.transform.Rotate(0,-60*Time.deltaTime,0);

			// Turning is 60 degrees per second, scaled by Time.deltaTime like the forward move.
			if(RightTurn)this.transform.Rotate(0,60*Time.deltaTime,0);



			// Hero run

			if(RunMe)this.transform.Translate(Vector3.forward*RunSpeed*Time.deltaTime);



		}



	}



	/// <summary>
	/// Vehicles are recognised by the name of the collider's parent, so a collider with no parent
	/// or a renamed vehicle object is ignored. Each match stores a vehicle id
	/// from 1 to 11 under Gangster_CurentVehicle.
	/// </summary>
	public void OnTriggerEnter(Collider col)

	{

		// Requires a live collider with a parent, because vehicles are matched by the parent's
		// name. Unity's bool conversion also treats destroyed objects as false.
		if(col && col.transform.parent)

		{

			// The scene must contain an object named ForSound with a BGSound component, or this
			// lookup throws. The same holds in each branch that plays or stops the horn.
			if(col.transform.parent.name == "AI_Car_1")

			{

				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundPlay();



				// PlayerPrefs.GetInt returns 0 when GRAND_LEVEL is absent, which is not 6, so the
				// button is shown. On level 6 the button stays hidden and no vehicle id is
				// written, so the previously stored id is kept.
				int level = PlayerPrefs.GetInt("GRAND_LEVEL");

				if(level == 6)

					BT_Car_Drive.enabled = false;

				else

				{

					BT_Car_Drive.enabled = true;

					PlayerPrefs.SetInt("Gangster_CurentVehicle", 1);

				}

			}

			else if(col.transform.parent.name == "AI_Car_2")

			{

				// Same as AI_Car_1 but records vehicle id 2.
				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundPlay();



				int level = PlayerPrefs.GetInt("GRAND_LEVEL");

				if(level == 6)

					BT_Car_Drive.enabled = false;

				else

				{

					BT_Car_Drive.enabled = true;

					PlayerPrefs.SetInt("Gangster_CurentVehicle", 2);

				}



			}

			else if(col.transform.parent.name == "AI_Car_3")

			{

				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundPlay();



				int level = PlayerPrefs.GetInt("GRAND_LEVEL");

				if(level == 6)

					BT_Car_Drive.enabled = false;

				else

				{

					BT_Car_Drive.enabled = true;

					PlayerPrefs.SetInt("Gangster_CurentVehicle", 3);

				}

			}

			else if(col.transform.parent.name == "AI_Car_4")

			{

				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundPlay();



				int level = PlayerPrefs.GetInt("GRAND_LEVEL");

				if(level == 6)

					BT_Car_Drive.enabled = false;

				else

				{

					BT_Car_Drive.enabled = true;

					PlayerPrefs.SetInt("Gangster_CurentVehicle", 4);

				}

			}

			else if(col.transform.parent.name == "AI_Car_5")

			{

				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundPlay();



				int level = PlayerPrefs.GetInt("GRAND_LEVEL");

				if(level == 6)

					BT_Car_Drive.enabled = false;

				else

				{

					BT_Car_Drive.enabled = true;

					PlayerPrefs.SetInt("Gangster_CurentVehicle", 5);

				}

			}

			else if(col.transform.parent.name == "AI_Car_6")

			{

				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundPlay();



				int level = PlayerPrefs.GetInt("GRAND_LEVEL");

				if(level == 6)

					BT_Car_Drive.enabled = false;

				else

				{

					BT_Car_Drive.enabled = true;

					PlayerPrefs.SetInt("Gangster_CurentVehicle", 6);

				}

			}

			else if(col.transform.parent.name == "AI_Car_7")

			{	

				// AI_Car_7, Tank, Sam_bike_lvl22 and flycar_1 skip the horn and only apply the
				// level 6 check and the vehicle id.
				int level = PlayerPrefs.GetInt("GRAND_LEVEL");

				if(level == 6)

					BT_Car_Drive.enabled = false;

				else

				{

					BT_Car_Drive.enabled = true;

					PlayerPrefs.SetInt("Gangster_CurentVehicle", 7);

				}

			}

			else if(col.transform.parent.name == "Tank")

			{

				int level = PlayerPrefs.GetInt("GRAND_LEVEL");

				if(level == 6)

					BT_Car_Drive.enabled = false;

				else

				{

					BT_Car_Drive.enabled = true;

					// Tank is stored as id 8.
					PlayerPrefs.SetInt("Gangster_CurentVehicle", 8);

				}

			}

			else if(col.transform.parent.name == "Sam_bike_lvl22")

			{

				int level = PlayerPrefs.GetInt("GRAND_LEVEL");

				if(level == 6)

					BT_Car_Drive.enabled = false;

				else

				{

					BT_Car_Drive.enabled = true;

					// Bike is stored as id 9.
					PlayerPrefs.SetInt("Gangster_CurentVehicle", 9);

				}

			}

			else if(col.transform.parent.name == "flycar_1")

			{

				int level = PlayerPrefs.GetInt("GRAND_LEVEL");

				if(level == 6)

					BT_Car_Drive.enabled = false;

				else

				{

					BT_Car_Drive.enabled = true;

					// The flying car is stored as id 10.
					PlayerPrefs.SetInt("Gangster_CurentVehicle", 10);

				}

			}

			else if(col.transform.parent.name == "HelicopterModel")

			{

				// The helicopter has no level check. It always hides the car button and instead
				// enables HeliTakeBT on the Hero component of the object named final_city, which
				// must exist in the scene.
				Debug.Log("helicopter");

				BT_Car_Drive.enabled = false;

				GameObject mainPlayer = GameObject.Find("final_city");

				Hero heroData = mainPlayer.GetComponent<Hero>();

				heroData.HeliTakeBT.enabled = true;

				// Helicopter is stored as id 11, written even on level 6.
				PlayerPrefs.SetInt("Gangster_CurentVehicle", 11);

			}

		}

	}



	/// <summary>
	/// Mirrors OnTriggerEnter by parent name and hides the drive button for every matched vehicle.
	/// Gangster_CurentVehicle is not cleared, so the last stored id remains after leaving.
	/// </summary>
	public void OnTriggerExit(Collider other)

	{

		if(other && other.transform.parent)

		{

			// Leaving AI_Car_1 stops the horn and hides the button but does not reset mainrun.
			if(other.transform.parent.name == "AI_Car_1")

			{

				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundStop();

				BT_Car_Drive.enabled = false;	

			}

			else if(other.transform.parent.name == "AI_Car_2")

			{

				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				// Horn stop follows the same ForSound lookup as on entry.
				sound.car_hornSoundStop();

				BT_Car_Drive.enabled = false;	

				mainrun = 0;

			}

			else if(other.transform.parent.name == "AI_Car_3")

			{

				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundStop();

				BT_Car_Drive.enabled = false;	

				mainrun = 0;	



			}

			else if(other.transform.parent.name == "AI_Car_4")

			{

				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundStop();

				BT_Car_Drive.enabled = false;	

				mainrun = 0;	



			}

			else if(other.transform.parent.name == "AI_Car_5")

			{

				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundStop();

				BT_Car_Drive.enabled = false;	

				mainrun = 0;	



			}

			else if(other.transform.parent.name == "AI_Car_6")

			{

				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundStop();

				BT_Car_Drive.enabled = false;	

				mainrun = 0;	



			}	

			else if(other.transform.parent.name == "AI_Car_7")

			{

				// No horn is stopped for AI_Car_7, Tank or the bike, matching their entry
				// branches, which never start it.
				BT_Car_Drive.enabled = false;	

				mainrun = 0;	



			}else if(other.transform.parent.name == "Tank")

			{

				BT_Car_Drive.enabled = false;	

				mainrun = 0;	



			}

			else if(other.transform.parent.name == "Sam_bike_lvl22")

			{

				BT_Car_Drive.enabled = false;	

				mainrun = 0;	



			}else if(other.transform.parent.name == "HelicopterModel")

			{

				// Hides the helicopter button that entry enabled; final_city must still be present
				// at exit time.
				GameObject mainPlayer = GameObject.Find("final_city");

				Hero heroData = mainPlayer.GetComponent<Hero>();

				heroData.HeliTakeBT.enabled = false;

				BT_Car_Drive.enabled = false;	

				mainrun = 0;	

			}

			else if(other.transform.parent.name == "flycar_1")

			{

				// flycar_1 stops the horn on exit even though its entry branch does not play it.
				GameObject soundControl = GameObject.Find("ForSound");

				BGSound sound= soundControl.GetComponent<BGSound>();

				sound.car_hornSoundStop();

				// Hidden on every vehicle exit regardless of level.
				BT_Car_Drive.enabled = false;	

				mainrun = 0;	



			}

		}

	}



}
