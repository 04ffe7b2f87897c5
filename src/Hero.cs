/*
 * Switches the player between walking and driving one of several vehicles, keyed by the integer
 * under PlayerPrefs "Gangster_ChoosedVehicle": 1–7 are cars, 8 the tank, 9 the bike, 10 the fly
 * car, and 0 (also what GetInt returns when the key is missing) means on foot. CarTakeClick copies
 * "Gangster_CurentVehicle" into that key, swaps the on-foot controls for driving controls, starts
 * engine sounds, flags the vehicle as user-driven and switches to the car camera. While driving,
 * the pedal handlers RunClickDown/RunClickUp and BreakOn/BreakOff read the key on every press,
 * find the vehicle by its scene name and set its flags or call its methods. HeroTakeClick undoes
 * all of this and writes 0 to both keys, so later pedal presses match no vehicle. The helicopter
 * methods act only when GRAND_LEVEL is 25.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

 public class Hero : MonoBehaviour {

	/// <summary>
	/// RawImage fields are shown and hidden through enabled, and GameObject fields through
	/// SetActive. Start dereferences most of them, so any of those left unassigned in the Inspector
	/// throws on the first frame.
	/// </summary>
	public RawImage SteeringWheel;
	public RawImage AccelaterBT;
	public RawImage BreakBT;
	public RawImage fightanimation;
	public RawImage targetBT;
	public RawImage BT_CAR;
	public RawImage BT_PLAYER;
	public GameObject joystick;
	public GameObject MainPlayer;
	public GameObject mainOJK;
	public Camera MainCam;
	public Camera HeroCam;
	public GameObject playerCarARROW;
	/// <summary>
	/// Set to 1 by CarTakeClick for every vehicle code, including 0. Nothing else in this class
	/// reads or resets it.
	/// </summary>
	public static int inCar_P_T;
	public GameObject Car4_A_lvl5;
	/// <summary>
	/// Set to 1 when entering vehicles 1–8. The bike and fly car branches leave it unchanged, and
	/// HeroTakeClick does not reset it.
	/// </summary>
	public static int playerCar_pOS;
	public GameObject policeCarARROW;
	public RawImage fire_tank;
	public RawImage tank_cam;
	public GameObject s_joy;
	public GameObject left_tank_somke;
	public GameObject right_tank_somke;
	public RawImage left_bike_lvl22;
	public RawImage right_bike_lvl22;
	public GameObject bike_hero_lvl22;
	public GameObject bike_arrow_lvl22;
	public GameObject bike_saletionLEFT_lvl22;
	public GameObject bike_saletionRIGHT_lvl22;
	/// <summary>
	/// Becomes 1 only when the bike is entered while "Pack_Objeck" is not 1. HeroTakeClick sets it
	/// back to 0 when the player leaves the bike.
	/// </summary>
	public static int bikeCAM_POS;

	public Canvas Helicanvas;
	[HideInInspector]
	public bool IsInPlayer;
	public GameObject FollowCamera;
	public RawImage HeliTakeBT;
	public Canvas MainCanvas;
	public RawImage ChangeGunBT;
	public RawImage flyON;
	public RawImage flyOFF;
	public GameObject flyCar_somk;
	public GameObject playerCar_somke1;
	public GameObject playerCar_somke2;
	
	/// <summary>
	/// Starts at 1. In this class its only use is the debug log in CarTakeClick.
	/// </summary>
	public static int clicktarget=1;
	// Use this for initialization
	void Start () {

		// Puts the scene in the on-foot state by hiding every vehicle-specific button, smoke
		// effect, arrow and canvas, and by turning the driving camera off. HeroCam, MainCanvas,
		// joystick and MainPlayer are left as the scene set them, so the on-foot view depends on
		// their initial Inspector state.
		SteeringWheel.enabled = false;
		MainCam.enabled = false;
		BT_CAR.enabled = false;
		BT_PLAYER.enabled = false;
		AccelaterBT.enabled = false;
		BreakBT.enabled = false;
		playerCarARROW.SetActive (false);
		Car4_A_lvl5.SetActive (false);
		s_joy.SetActive (false);
		fire_tank.enabled = false;
		tank_cam.enabled = false;
		left_tank_somke.SetActive (false);
		right_tank_somke.SetActive (false);
		policeCarARROW.SetActive (false);

		left_bike_lvl22.enabled = false;
		right_bike_lvl22.enabled = false;
		bike_hero_lvl22.SetActive (false);
		bike_arrow_lvl22.SetActive (false);
		Helicanvas.enabled = false;
		FollowCamera.SetActive (false);
		HeliTakeBT.enabled = false;
		ChangeGunBT.enabled = false;
		bike_saletionLEFT_lvl22.SetActive (false);
		bike_saletionRIGHT_lvl22.SetActive (false);
		flyON.enabled = false;
		flyOFF.enabled = false;
		flyCar_somk.SetActive (false);

		playerCar_somke1.SetActive (false);
		playerCar_somke2.SetActive (false);


	}
	
	// Update is called once per frame
	void Update () {

		if (joystickwalk.mainrun == 1) {


		}
		
	}
	public void RunClickDown(){
		// The vehicle code is read on each press instead of being cached, so the handler always
		// follows the latest CarTakeClick or HeroTakeClick. Every branch finds its vehicle with
		// GameObject.Find by exact name. Find returns only active objects, so a renamed or
		// inactive vehicle yields null and GetComponent then throws.
		int gangsterVehicle = PlayerPrefs.GetInt ("Gangster_ChoosedVehicle");

		if(gangsterVehicle == 0){

		}

		if(gangsterVehicle == 1){

			// Pressing the accelerator on cars 1–7 also clears IsBreak, so holding both buttons
			// leaves the car accelerating if this press comes last.
			GameObject car1 = GameObject .Find("AI_Car_1");
			Car1 func= car1.GetComponent<Car1>();
			func.IsAccelator=true;
			func.IsBreak=false;

		
		}
		
		if(gangsterVehicle == 2){
			
			GameObject car2 = GameObject .Find("AI_Car_2");
			Car2 func= car2.GetComponent<Car2>();
			func.IsAccelator=true;
			func.IsBreak=false;
			
			
		}
		
		if(gangsterVehicle == 3){
			
			GameObject car3 = GameObject .Find("AI_Car_3");
			Car3 func= car3.GetComponent<Car3>();
			func.IsAccelator=true;
			func.IsBreak=false;
			
			
		}
		
		if(gangsterVehicle == 4){
			
			GameObject car4 = GameObject .Find("AI_Car_4");
			Car4 func= car4.GetComponent<Car4>();
			func.IsAccelator=true;
			func.IsBreak=false;
			
			
		}
		
		if(gangsterVehicle == 5){
			
			GameObject car5 = GameObject .Find("AI_Car_5");
			Car5 func= car5.GetComponent<Car5>();
			func.IsAccelator=true;
			func.IsBreak=false;
			
			
		}
		
		
		if(gangsterVehicle == 6){
			
			GameObject car6 = GameObject .Find("AI_Car_6");
			Car6 func= car6.GetComponent<Car6>();
			func.IsAccelator=true;
			func.IsBreak=false;
			
			
		}

		
		if(gangsterVehicle == 7){
			
			GameObject car7 = GameObject .Find("AI_Car_7");
			Car7 func= car7.GetComponent<Car7>();
			func.IsAccelator=true;
			func.IsBreak=false;
			
			
		}
		//------------tank
		if(gangsterVehicle == 8){
			
			// The tank's Cardriving script uses forCheck/revCheck as its forward and reverse
			// flags. Forward is set and reverse cleared, matching the car branches.
			GameObject tank = GameObject .Find("Tank");
			Cardriving func= tank.GetComponent<Cardriving>();
			func.forCheck=true;
			func.revCheck=false;
			
			
		}
		//----------sam bike

		if(gangsterVehicle == 9){
			
			// The bike and fly car are driven through method calls rather than flags. Each Down
			// call here is paired with the matching Up call in RunClickUp (AccelerationUp,
			// LiverUp).
			GameObject sambike = GameObject .Find("Sam_bike_lvl22");
			RealBikeDrive func= sambike.GetComponent<RealBikeDrive>();
			func.AccelerationDown();
			
		}

		if (gangsterVehicle == 10) {
			Debug.Log ("flufaf");	
			GameObject flycar = GameObject.Find ("flycar_1");
			DriveMe func = flycar.GetComponent<DriveMe> ();
			func.LiverDown();
		}

	}

	public void RunClickUp(){
		// Releasing the accelerator clears only the forward flag. A brake flag set by BreakOn
		// stays as it is until BreakOff.
		int gangsterVehicle = PlayerPrefs.GetInt ("Gangster_ChoosedVehicle");
		
		if(gangsterVehicle == 0){

		}
		
		if(gangsterVehicle == 1){
			
			GameObject car1 = GameObject .Find("AI_Car_1");
			Car1 func= car1.GetComponent<Car1>();
			func.IsAccelator=false;
			
			
		}
		
		if(gangsterVehicle == 2){
			
			GameObject car2 = GameObject .Find("AI_Car_2");
			Car2 func= car2.GetComponent<Car2>();
			func.IsAccelator=false;
			
			
		}
		
		if(gangsterVehicle == 3){
			
			GameObject car3 = GameObject .Find("AI_Car_3");
			Car3 func= car3.GetComponent<Car3>();
			func.IsAccelator=false;
			
			
		}
		
		
		if(gangsterVehicle == 4){
			
			GameObject car4 = GameObject .Find("AI_Car_4");
			Car4 func= car4.GetComponent<Car4>();
			func.IsAccelator=false;
			
			
		}
		
		if(gangsterVehicle == 5){
			
			GameObject car5 = GameObject .Find("AI_Car_5");
			Car5 func= car5.GetComponent<Car5>();
			func.IsAccelator=false;
			
			
		}
		
		if(gangsterVehicle == 6){
			
			GameObject car6 = GameObject .Find("AI_Car_6");
			Car6 func= car6.GetComponent<Car6>();
			func.IsAccelator=false;
			
			
		}
		
		if(gangsterVehicle == 7){
			
			GameObject car7 = GameObject .Find("AI_Car_7");
			Car7 func= car7.GetComponent<Car7>();
			func.IsAccelator=false;
			
			
		}
		//--------tank
		if(gangsterVehicle == 8){
			
			GameObject tank = GameObject .Find("Tank");
			// Only forward is cleared here. revCheck belongs to BreakOn/BreakOff.
			Cardriving func= tank.GetComponent<Cardriving>();
			func.forCheck=false;
			
			
		}
		//---------sam bike
		
		if(gangsterVehicle == 9){
			
			GameObject sambike = GameObject .Find("Sam_bike_lvl22");
			RealBikeDrive func= sambike.GetComponent<RealBikeDrive>();
			func.AccelerationUp();
		}

		if (gangsterVehicle == 10) {

			GameObject flycar = GameObject.Find ("flycar_1");
			DriveMe func = flycar.GetComponent<DriveMe> ();
			func.LiverUp();
		}
		
	}
	public void BreakOn(){
		// Mirror of RunClickDown: braking sets the brake or reverse flag and clears the
		// accelerator on cars 1–8. On the tank the brake button drives revCheck, so it reverses
		// the tank.
		int gangsterVehicle = PlayerPrefs.GetInt ("Gangster_ChoosedVehicle");
		
		if(gangsterVehicle == 1){
			
			GameObject car1 = GameObject .Find("AI_Car_1");
			Car1 func= car1.GetComponent<Car1>();
			func.IsBreak=true;
			func.IsAccelator=false;
			
		}
		
		if(gangsterVehicle == 2){
			
			GameObject car2 = GameObject .Find("AI_Car_2");
			Car2 func= car2.GetComponent<Car2>();
			func.IsBreak=true;
			func.IsAccelator=false;
			
		
		}
		
		if(gangsterVehicle == 3){
			
			GameObject car3 = GameObject .Find("AI_Car_3");
			Car3 func= car3.GetComponent<Car3>();
			func.IsBreak=true;
			func.IsAccelator=false;


		}
		
		if(gangsterVehicle == 4){
			
			GameObject car4 = GameObject .Find("AI_Car_4");
			Car4 func= car4.GetComponent<Car4>();
			func.IsBreak=true;
			func.IsAccelator=false;
			
			
		}
		
		if(gangsterVehicle == 5){
			
			GameObject car5 = GameObject .Find("AI_Car_5");
			Car5 func= car5.GetComponent<Car5>();
			func.IsBreak=true;
			func.IsAccelator=false;
			
			
		}
		
		if(gangsterVehicle == 6){
			
			GameObject car6 = GameObject .Find("AI_Car_6");
			Car6 func= car6.GetComponent<Car6>();
			func.IsBreak=true;
			func.IsAccelator=false;
			
			
		}
		
		if(gangsterVehicle == 7){
			
			GameObject car7 = GameObject .Find("AI_Car_7");
			Car7 func= car7.GetComponent<Car7>();
			func.IsBreak=true;
			func.IsAccelator=false;
			
			
		}
		//-----tank
		if(gangsterVehicle == 8){
			
			GameObject tank = GameObject .Find("Tank");
			Cardriving func= tank.GetComponent<Cardriving>();
			func.revCheck=true;
			func.forCheck=false;
			
		}

		//-----sam bike lvl 22

		if(gangsterVehicle == 9){
			Debug.Log("ReverseDown");
			GameObject sambike = GameObject .Find("Sam_bike_lvl22");
			RealBikeDrive func= sambike.GetComponent<RealBikeDrive>();
			// For the bike the brake button calls ReverseDown. BreakOff pairs it with ReverseUp.
			func.ReverseDown();
			
		}

		//fly car 

		if (gangsterVehicle == 10) {
			GameObject flycar = GameObject.Find ("flycar_1");
			DriveMe func = flycar.GetComponent<DriveMe> ();
			// Paired with BreakUp in BreakOff.
			func.BreakDown ();

		}
		
	}
	public void BreakOff(){
		// Clears only the brake or reverse input, leaving any accelerator state untouched.
		int gangsterVehicle = PlayerPrefs.GetInt ("Gangster_ChoosedVehicle");
		
		if(gangsterVehicle == 1){
			
			GameObject car1 = GameObject .Find("AI_Car_1");
			Car1 func= car1.GetComponent<Car1>();
			func.IsBreak=false;

			
		}
		
		if(gangsterVehicle == 2){
			
			GameObject car2 = GameObject .Find("AI_Car_2");
			Car2 func= car2.GetComponent<Car2>();
			func.IsBreak=false;
			
			
		}
		
		if(gangsterVehicle == 3){
			
			GameObject car3 = GameObject .Find("AI_Car_3");
			Car3 func= car3.GetComponent<Car3>();
			func.IsBreak=false;
			
			
		}
		
		if(gangsterVehicle == 4){
			
			GameObject car4 = GameObject .Find("AI_Car_4");
			Car4 func= car4.GetComponent<Car4>();
			func.IsBreak=false;
			
			
		}
		
		if(gangsterVehicle == 5){
			
			GameObject car5 = GameObject .Find("AI_Car_5");
			Car5 func= car5.GetComponent<Car5>();
			func.IsBreak=false;
			
			
		}
		
		if(gangsterVehicle == 6){
			
			GameObject car6 = GameObject .Find("AI_Car_6");
			Car6 func= car6.GetComponent<Car6>();
			func.IsBreak=false;
			
			
		}
		
		if(gangsterVehicle == 7){
			
			GameObject car7 = GameObject .Find("AI_Car_7");
			Car7 func= car7.GetComponent<Car7>();
			func.IsBreak=false;
			
			
		}
		//-----tank
		if(gangsterVehicle == 8){
			
			GameObject tank = GameObject .Find("Tank");
			Cardriving func= tank.GetComponent<Cardriving>();
			func.revCheck=false;
			
		}

		//-----sam bike lvl 22
		
		if(gangsterVehicle == 9){
			Debug.Log("reversUP");
			GameObject sambike = GameObject .Find("Sam_bike_lvl22");
			RealBikeDrive func= sambike.GetComponent<RealBikeDrive>();
			func.ReverseUp();
		}

		if (gangsterVehicle == 10) {

			GameObject flycar = GameObject.Find ("flycar_1");
			DriveMe func = flycar.GetComponent<DriveMe> ();
			func.BreakUp ();
		}
		
	}
	public void CarTakeClick(){

		// The vehicle to enter comes from "Gangster_CurentVehicle" and is copied to
		// "Gangster_ChoosedVehicle", which every other handler reads. If the current value is 0 or
		// above 10, no vehicle branch matches, but the driving buttons, engine sound and camera
		// switch below still run.
		int currentVehicle = PlayerPrefs.GetInt ("Gangster_CurentVehicle");
		PlayerPrefs.SetInt ("Gangster_ChoosedVehicle",currentVehicle);
		// The generic driving controls are enabled before the per-vehicle branches. That order
		// lets the bike and fly car branches turn SteeringWheel off again afterwards.
		AccelaterBT.enabled = true;
		BreakBT.enabled = true;
		SteeringWheel.enabled = true;
		joystick.SetActive (false);
		fightanimation.enabled = false;
		targetBT.enabled = false;
		inCar_P_T = 1;
		Debug.Log ("clicktarget" + clicktarget);
		
		// Requires a "ForSound" object with BGSound. The car engine sound starts for every vehicle
		// code, including the tank and bike, and the horn and siren are stopped on entry.
		GameObject sound = GameObject .Find("ForSound");
		BGSound func= sound.GetComponent<BGSound>();
		func.StartCarEngineSound();
		func.CarEnginePlay();

		func.car_hornSoundStop();
		func.policesirenStop();



		// This reads back the value written a few lines above, so it always equals currentVehicle.
		int gangsterVehicle = PlayerPrefs.GetInt ("Gangster_ChoosedVehicle");
		
		if(gangsterVehicle == 1){
			
			// Only car 1 plays the "car_open" animation on mainOJK.
			mainOJK.GetComponent<Animation>().Play("car_open");
			GameObject car1 = GameObject .Find("AI_Car_1");
			Car1 func2= car1.GetComponent<Car1>();
			// Cars 1–6 get IsDriveUser true and IsRunnable false. Car 7 only gets IsDriveUser, and
			// the tank, bike and fly car get neither.
			func2.IsDriveUser=true;
			func2.IsRunnable=false;
			playerCar_pOS=1;
			MainPlayer.SetActive (false);
			BT_PLAYER.enabled = true;

			int level = PlayerPrefs.GetInt ("GRAND_LEVEL", 0);

			// On level 5, once gamehandle.car4_lvl5 is 1, entering any vehicle other than car 4
			// shows the "wrong" map icon and hides the other two. Car 4 has its own branch that
			// shows the "right" icon.
			if(level==5 && gamehandle.car4_lvl5==1){

				GameObject icongamehandle = GameObject .Find("MapCamera");
				gamehandle func1= icongamehandle.GetComponent<gamehandle>();

				func1.CarICON_WORNG_lvl5.enabled = true;
				func1.CarICON_RIGHT_lvl5.enabled = false;
				func1.CarICON_lvl5.enabled = false;
				
			}

			
		}
		
		else if(gangsterVehicle == 2){
			
			playerCar_pOS=1;
			
			GameObject car2 = GameObject .Find("AI_Car_2");
			Car2 func2= car2.GetComponent<Car2>();
			func2.IsDriveUser=true;
			func2.IsRunnable=false;
			
			MainPlayer.SetActive (false);
			BT_PLAYER.enabled = true;

			int level = PlayerPrefs.GetInt ("GRAND_LEVEL", 0);
			
			if(level==5 && gamehandle.car4_lvl5==1){
				
				GameObject icongamehandle = GameObject .Find("MapCamera");
				gamehandle func1= icongamehandle.GetComponent<gamehandle>();
				
				func1.CarICON_WORNG_lvl5.enabled = true;
				func1.CarICON_RIGHT_lvl5.enabled = false;
				func1.CarICON_lvl5.enabled = false;
				
			}
			
		}
		
		else if(gangsterVehicle == 3){
			
			playerCar_pOS=1;
			
			GameObject car3 = GameObject .Find("AI_Car_3");
			Car3 func2= car3.GetComponent<Car3>();
			func2.IsDriveUser=true;
			func2.IsRunnable=false;
			
			MainPlayer.SetActive (false);
			BT_PLAYER.enabled = true;
			int level = PlayerPrefs.GetInt ("GRAND_LEVEL", 0);

			// Car 3 also has a level-20 case. There the police arrow replaces BT_PLAYER when
			// gamehandle.arrow_lvl4 is 1, and otherwise BT_PLAYER stays visible and the arrow is
			// hidden.
			if(level==5){

				if(gamehandle.car4_lvl5==1){
					GameObject icongamehandle = GameObject .Find("MapCamera");
					gamehandle func1= icongamehandle.GetComponent<gamehandle>();
					
					func1.CarICON_WORNG_lvl5.enabled = true;
					func1.CarICON_RIGHT_lvl5.enabled = false;
					func1.CarICON_lvl5.enabled = false;
					
				}
			}

			else if(level==20){

				if(gamehandle.arrow_lvl4==1){
					
					Debug.Log("policecar");
					policeCarARROW.SetActive (true);
					BT_PLAYER.enabled = false;

				}
				else{
					Debug.Log("policeddddddddddddddddcar");
					policeCarARROW.SetActive (false);
					BT_PLAYER.enabled = true;
					
				}
			}


		}
		
		else if(gangsterVehicle == 4){
			
			playerCar_pOS=1;
			
			GameObject car4 = GameObject .Find("AI_Car_4");
			Car4 func2= car4.GetComponent<Car4>();
			func2.IsDriveUser=true;
			func2.IsRunnable=false;
			
			MainPlayer.SetActive (false);
			BT_PLAYER.enabled = true;

			int level = PlayerPrefs.GetInt ("GRAND_LEVEL", 0);
			
			// On level 5, entering car 4 always hides BT_PLAYER and the player-car arrow, shows
			// Car4_A_lvl5, sets the map icons to "right" and calls levelUpValueSet11. This runs
			// without checking car4_lvl5, so it repeats on every entry.
			if(level==5){
				
				BT_PLAYER.enabled = false;
				playerCarARROW.SetActive (false);
				Car4_A_lvl5.SetActive (true);
				GameObject icongamehandle = GameObject .Find("MapCamera");
				gamehandle func1= icongamehandle.GetComponent<gamehandle>();
				
				func1.CarICON_RIGHT_lvl5.enabled = true;
				func1.CarICON_WORNG_lvl5.enabled = false;
				func1.CarICON_lvl5.enabled = false;
				func1.levelUpValueSet11();
				
			}
			
		}
		
		else if(gangsterVehicle == 5){
			
			playerCar_pOS=1;
			
			GameObject car5 = GameObject .Find("AI_Car_5");
			Car5 func2= car5.GetComponent<Car5>();
			func2.IsDriveUser=true;
			func2.IsRunnable=false;
			
			MainPlayer.SetActive (false);
			BT_PLAYER.enabled = true;
			
			int level = PlayerPrefs.GetInt ("GRAND_LEVEL", 0);

			if(level==5 && gamehandle.car4_lvl5==1){
				
				GameObject icongamehandle = GameObject .Find("MapCamera");
				gamehandle func1= icongamehandle.GetComponent<gamehandle>();
				
				func1.CarICON_WORNG_lvl5.enabled = true;
				func1.CarICON_RIGHT_lvl5.enabled = false;
				func1.CarICON_lvl5.enabled = false;
				
			}
			
		}
		
		
		else if(gangsterVehicle == 6){
			
			playerCar_pOS=1;
			
			GameObject car6 = GameObject .Find("AI_Car_6");
			Car6 func2= car6.GetComponent<Car6>();
			func2.IsDriveUser=true;
			func2.IsRunnable=false;
			
			MainPlayer.SetActive (false);
			BT_PLAYER.enabled = true;
			
			int level = PlayerPrefs.GetInt ("GRAND_LEVEL", 0);

			if(level==5 && gamehandle.car4_lvl5==1){
				
				GameObject icongamehandle = GameObject .Find("MapCamera");
				gamehandle func1= icongamehandle.GetComponent<gamehandle>();
				
				func1.CarICON_WORNG_lvl5.enabled = true;
				func1.CarICON_RIGHT_lvl5.enabled = false;
				func1.CarICON_lvl5.enabled = false;
				
			}
			
		}
		
		else if(gangsterVehicle == 7){

			playerCar_pOS=1;
			
			GameObject car7 = GameObject .Find("AI_Car_7");
			Car7 func2= car7.GetComponent<Car7>();
			func2.IsDriveUser = true;
			
			MainPlayer.SetActive (false);
			// Car 7 is the only car that turns on the playerCar smoke objects. HeroTakeClick turns
			// them off again.
			playerCar_somke1.SetActive (true);
			playerCar_somke2.SetActive (true);

			// Car 7 does not enable BT_PLAYER before this table, so levels with no case (0, 8, 10,
			// above 25) leave BT_PLAYER as it was before. Levels 2, 4, 9 and 11 depend on
			// arrow_lvl4. For example, level 9 with arrow_lvl4 = 1 shows the arrow and hides
			// BT_PLAYER. Levels 6, 7 and 13 hide both.
			int level = PlayerPrefs.GetInt ("GRAND_LEVEL", 0);
			if(level==1){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = true;
			}else if(level==2){
				if(gamehandle.arrow_lvl4==1){
				 playerCarARROW.SetActive (true);
					BT_PLAYER.enabled = false;
				}
				else{
					playerCarARROW.SetActive (false);
					BT_PLAYER.enabled = true;
					
				}
				
			}else if(level==3){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = true;
				
			}else if(level==4){
				if(gamehandle.arrow_lvl4==1){
					playerCarARROW.SetActive (true);
					BT_PLAYER.enabled = false;
				}
				else{
					playerCarARROW.SetActive (false);
					BT_PLAYER.enabled = true;
					
				}
				
			}else if(level==5){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = true;
				
			}else if(level==6){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = false;
				
			}else if(level==7){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = false;
				
			}else if(level==9){
				
				if(gamehandle.arrow_lvl4==1){
					playerCarARROW.SetActive (true);
					BT_PLAYER.enabled = false;
				}
				else{
					playerCarARROW.SetActive (false);
					BT_PLAYER.enabled = true;
					
				}
				
			}	else if(level==11){
				
				if(gamehandle.arrow_lvl4==1){
					playerCarARROW.SetActive (true);
					BT_PLAYER.enabled = false;
				}
				else{
					playerCarARROW.SetActive (false);
					BT_PLAYER.enabled = true;
					
				}
				
			}else if(level==12){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = true;
				
			}else if(level==13){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = false;
				
			}else if(level==14){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = true;
				
			}else if(level==15){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = true;
				
			}else if(level==16){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = true;
				
			}else if(level==17){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = true;
				
			}else if(level==18 || level==19 || level==20 || level==21 || level==22 ||  level==23 || level==24 || level==25){
				playerCarARROW.SetActive (false);
				BT_PLAYER.enabled = true;
				
			}
			
		}

		else if(gangsterVehicle == 8){
			
			GameObject tankSound = GameObject .Find("ForSound");
			BGSound func3= tankSound.GetComponent<BGSound>();
			// The tank starts its own engine sound on top of the car engine sound started above.
			// HeroTakeClick stops both.
			func3.tank_enginePlay();
			left_tank_somke.SetActive (true);
			right_tank_somke.SetActive (true);
			playerCar_pOS=1;
			
			GameObject tank = GameObject .Find("Tank");
			Cardriving func2= tank.GetComponent<Cardriving>();
			
			MainPlayer.SetActive (false);
			BT_PLAYER.enabled = true;
			
			int level = PlayerPrefs.GetInt ("GRAND_LEVEL", 0);
			if(level==5){
				
				if(gamehandle.car4_lvl5==1){
					
					GameObject icongamehandle = GameObject .Find("MapCamera");
					gamehandle func1= icongamehandle.GetComponent<gamehandle>();
					
					func1.CarICON_WORNG_lvl5.enabled = true;
					func1.CarICON_RIGHT_lvl5.enabled = false;
					func1.CarICON_lvl5.enabled = false;
					
				}
				
				
			}else if(level==19){
				
				// Level 19 hides BT_PLAYER for the tank after it was enabled just above.
				BT_PLAYER.enabled = false;
				
			}

			// Tank controls replace the on-foot joystick: s_joy, the fire button and the tank
			// camera button are shown.
			s_joy.SetActive (true);
			fire_tank.enabled = true;
			tank_cam.enabled = true;
			joystick.SetActive (false);


		}
		else if(gangsterVehicle == 9){

			GameObject sambike = GameObject .Find("Sam_bike_lvl22");
			RealBikeDrive func1= sambike.GetComponent<RealBikeDrive>();

			// The bike uses the left/right images instead of the steering wheel, so the wheel
			// enabled above is hidden again.
			SteeringWheel.enabled = false;
			bike_hero_lvl22.SetActive (true);
			MainPlayer.SetActive (false);

			//---------------------------
			GameObject mapCamera = GameObject .Find("MapCamera");
			gamehandle func2= mapCamera.GetComponent<gamehandle>();

			bike_saletionLEFT_lvl22.SetActive (true);
			bike_saletionRIGHT_lvl22.SetActive (true);

			//---sound---
			GameObject bikeSound = GameObject .Find("ForSound");
			BGSound func3= bikeSound.GetComponent<BGSound>();
			func3.BikeEnginePlay();
			//-----------
			Timer.TimesUpCount = 0;
			left_bike_lvl22.enabled = true;
			right_bike_lvl22.enabled = true;

			// With "Pack_Objeck" equal to 1, the timer UI and the bike arrow are hidden and
			// BT_PLAYER is shown. Otherwise the timer UI is shown, Timer.timer is set to 130,
			// bikeCAM_POS becomes 1 and the arrow is shown except on level 23. In that path
			// BT_PLAYER keeps its previous state.
			if (PlayerPrefs.GetInt ("Pack_Objeck") == 1) {
				bike_arrow_lvl22.SetActive (false);
				
				func2.timerIMG.enabled = false;
				func2.timesTXT.enabled = false;
				BT_PLAYER.enabled = true;
			} else {
				

				func2.timerIMG.enabled = true;
				func2.timesTXT.enabled = true;
				Timer.timer = 130;
				bikeCAM_POS=1;
				
				int level = PlayerPrefs.GetInt ("GRAND_LEVEL", 0);
				
				if(level==23){
					
					bike_arrow_lvl22.SetActive (false);
					
				}else{
					bike_arrow_lvl22.SetActive (true);
					
				}
					
			}

		}else if(gangsterVehicle == 10){
			BT_PLAYER.enabled=true;
			Debug.Log("fy");
			GameObject flycar = GameObject .Find("flycar_1");
			DriveMe func4= flycar.GetComponent<DriveMe>();
			// Unlike the other vehicles, the fly car keeps the on-foot joystick active and shows
			// flyON instead of the steering wheel.
			joystick.SetActive (true);
			SteeringWheel.enabled = false;
			flyON.enabled=true;
			left_bike_lvl22.enabled = false;
			right_bike_lvl22.enabled = false;
			MainPlayer.SetActive (false);

			GameObject flySound = GameObject .Find("ForSound");
			BGSound func3= flySound.GetComponent<BGSound>();
			// MAXSPEED is set on the shared BGSound before the engine sound is started a second
			// time, so that start uses 45.
			func3.MAXSPEED =45;
			func3.StartCarEngineSound();
		
			flyCar_somk.SetActive (true);

		}
		// Runs for every code, including no match. It needs an active "Main Camera" with
		// CamHandle, and it ends with the driving camera on, the hero camera off and BT_CAR
		// hidden.
		GameObject CamObject = GameObject .Find("Main Camera");

		CamHandle CamFunction= CamObject.GetComponent<CamHandle>();
		CamFunction.ChangeCarCam();
		
		MainCam.enabled = true;
		HeroCam.enabled = false;
		BT_CAR.enabled = false;
	}





	/// <summary>
	/// Delayed form of the camera switch at the end of CarTakeClick: after 5 seconds MainCam is
	/// enabled and HeroCam disabled.
	/// </summary>
	IEnumerator letcamera(){
		
		yield return new WaitForSeconds (5);		
		MainCam.enabled = true;
		HeroCam.enabled = false;		
	}
	IEnumerator close_cardoor1(){
		
		yield return new WaitForSeconds (4);
		// FindGameObjectWithTag returns null when no active object has the tag, and GetComponent
		// would then throw.
		GameObject cargril1 = GameObject .FindGameObjectWithTag("opencar1");
		cargril1.GetComponent<Animation>().Play("close_cardoor1");
		
	}
	
	
	IEnumerator cargirldestory1(){
		
		yield return new WaitForSeconds (6);
		
		GameObject s1 =GameObject .FindGameObjectWithTag("gril_getlost1");
		
	}
	
	/// <summary>
	/// Hides MainPlayer 5 seconds after the coroutine starts.
	/// </summary>
	IEnumerator mainplayerlet(){
		
		yield return new WaitForSeconds (5);
		
		MainPlayer.SetActive(false);
		

	}


	//------------------------------------------------------------

	public void HeroTakeClick(){


		// Restores the on-foot controls before the vehicle-specific teardown. The vehicle branches
		// still read the old vehicle code, which is reset only at the end.
		AccelaterBT.enabled = false;
		BreakBT.enabled = false;
				SteeringWheel.enabled = false;
		joystick.SetActive (true);
		fightanimation.enabled = true;
	
		// The engine sounds that CarTakeClick starts for every vehicle stop as the player gets out.
		GameObject carSound = GameObject .Find("ForSound");
		BGSound carSoundFunc= carSound.GetComponent<BGSound>();
		carSoundFunc.StopCarEngineSound();
		carSoundFunc.CarEngineStop();
	
		int gangsterVehicle = PlayerPrefs.GetInt ("Gangster_ChoosedVehicle");
		
		if(gangsterVehicle == 1){
			
			// Cars, the tank and the fly car drop the player at the x/z of their child "Cube_car1"
			// at a fixed height of -34.67. For example, a door at (10, -30, 5) puts the player at
			// (10, -34.67, 5). The path must exist and be active, or transform access throws.
			GameObject car1Door = GameObject .Find("AI_Car_1/Cube_car1");
			
			
			GameObject car1 = GameObject .Find("AI_Car_1");
			Car1 func= car1.GetComponent<Car1>();
			// Only IsDriveUser is cleared here. IsRunnable, set false on entry, is not changed.
			func.IsDriveUser=false;
			
			MainPlayer.transform.position=new Vector3(car1Door.transform.position.x,-34.67f,car1Door.transform.position.z);
			
			MainPlayer.SetActive (true);
			
			
		}
		
		else if(gangsterVehicle == 2){
			GameObject car2Door = GameObject .Find("AI_Car_2/Cube_car1");
			
			GameObject car2 = GameObject .Find("AI_Car_2");
			Car2 func= car2.GetComponent<Car2>();
			func.IsDriveUser=false;
			
			
			MainPlayer.transform.position=new Vector3(car2Door.transform.position.x,-34.67f,car2Door.transform.position.z);
			MainPlayer.SetActive (true);
			
		}
		
		else if(gangsterVehicle == 3){
			
			GameObject car3Door = GameObject .Find("AI_Car_3/Cube_car1");
			
			GameObject car3 = GameObject .Find("AI_Car_3");
			Car3 func= car3.GetComponent<Car3>();
			func.IsDriveUser=false;
			
			MainPlayer.transform.position=new Vector3(car3Door.transform.position.x,-34.67f,car3Door.transform.position.z);
			MainPlayer.SetActive (true);
			
		}
		
		else if(gangsterVehicle == 4){
			
			GameObject car4Door = GameObject .Find("AI_Car_4/Cube_car1");
			
			GameObject car4 = GameObject .Find("AI_Car_4");
			Car4 func= car4.GetComponent<Car4>();
			func.IsDriveUser=false;
			
			MainPlayer.transform.position=new Vector3(car4Door.transform.position.x,-34.67f,car4Door.transform.position.z);
			MainPlayer.SetActive (true);
		}
		
		else if(gangsterVehicle == 5){
			
			GameObject car5Door = GameObject .Find("AI_Car_5/Cube_car1");
			
			GameObject car5 = GameObject .Find("AI_Car_5");
			Car5 func= car5.GetComponent<Car5>();
			func.IsDriveUser=false;
			
			MainPlayer.transform.position=new Vector3(car5Door.transform.position.x,-34.67f,car5Door.transform.position.z);
			MainPlayer.SetActive (true);
			
		}
		
		
		else if(gangsterVehicle == 6){
			
			GameObject car6Door = GameObject .Find("AI_Car_6/Cube_car1");
			
			GameObject car6 = GameObject .Find("AI_Car_6");
			Car6 func= car6.GetComponent<Car6>();
			func.IsDriveUser=false;
			
			MainPlayer.transform.position=new Vector3(car6Door.transform.position.x,-34.67f,car6Door.transform.position.z);
			MainPlayer.SetActive (true);
		}
		
		else if(gangsterVehicle == 7){
			
			GameObject car7Door = GameObject .Find("AI_Car_7/Cube_car1");
			
			GameObject car7 = GameObject .Find("AI_Car_7");
			Car7 func= car7.GetComponent<Car7>();
			func.IsDriveUser=false;

			MainPlayer.transform.position=new Vector3(car7Door.transform.position.x,-34.67f,car7Door.transform.position.z);
			MainPlayer.SetActive (true);
			playerCar_somke1.SetActive (false);
			playerCar_somke2.SetActive (false);
		}

		else if(gangsterVehicle == 8){
			
			GameObject tankDoor = GameObject .Find("Tank/Cube_car1");
			
			GameObject tank = GameObject .Find("Tank");
			Car7 func= tank.GetComponent<Car7>();
			this.gameObject.SetActive(true);

			MainPlayer.transform.position=new Vector3(tankDoor.transform.position.x,-34.67f,tankDoor.transform.position.z);
			MainPlayer.SetActive (true);

			//---stopsound---------
			GameObject sound = GameObject .Find("ForSound");
			BGSound func3= sound.GetComponent<BGSound>();
			// Stops the tank-specific engine sound and removes the tank controls and smoke, giving
			// the joystick back.
			func3.tank_engineStop();
			//---stopsound---------

			s_joy.SetActive (false);
			fire_tank.enabled = false;
			tank_cam.enabled = false;
			joystick.SetActive (true);
			left_tank_somke.SetActive (false);
			right_tank_somke.SetActive (false);
		}
		else if(gangsterVehicle == 9){
			
			GameObject sambike = GameObject .Find("Sam_bike_lvl22");
			RealBikeDrive func= sambike.GetComponent<RealBikeDrive>();
			
			// The bike has no "Cube_car1" child lookup, so the player is placed at the bike's own
			// x/z at the same fixed height.
			MainPlayer.transform.position=new Vector3(sambike.transform.position.x,-34.67f,sambike.transform.position.z);
			this.gameObject.SetActive(true);
			MainPlayer.SetActive (true);
			left_bike_lvl22.enabled = false;
			right_bike_lvl22.enabled = false;
			
			bike_saletionLEFT_lvl22.SetActive (false);
			bike_saletionRIGHT_lvl22.SetActive (false);
			
			//----sound--------
			GameObject sound = GameObject .Find("ForSound");
			BGSound func3= sound.GetComponent<BGSound>();
			func3.BikeEngineStop();
			//-------------

			bike_hero_lvl22.SetActive (false);

			// Resets the bike camera flag that CarTakeClick set to 1.
			bikeCAM_POS=0;
		}

		else if(gangsterVehicle == 10){
			
			GameObject flycar = GameObject .Find("flycar_1");
			DriveMe func= flycar.GetComponent<DriveMe>();
			GameObject flycarDoor = GameObject .Find("flycar_1/Cube_car1");
			
			MainPlayer.transform.position=new Vector3(flycarDoor.transform.position.x,-34.67f,flycarDoor.transform.position.z);
			
			// Both fly buttons are hidden, whichever one was showing.
			flyON.enabled=false;
			flyOFF.enabled=false;
			this.gameObject.SetActive(true);
			MainPlayer.SetActive (true);
			flyCar_somk.SetActive (false);
		}

		// Common tail: the camera returns to the hero, and both vehicle keys are set to 0. Pedal
		// handlers therefore do nothing until the next CarTakeClick, and BT_CAR and BT_PLAYER are
		// hidden.
		MainCam.enabled = false;
		HeroCam.enabled = true;
		PlayerPrefs.SetInt ("Gangster_CurentVehicle", 0);
		PlayerPrefs.SetInt ("Gangster_ChoosedVehicle", 0);
		BT_CAR.enabled = false;
		BT_PLAYER.enabled = false;
		
	}
	
	
	/// <summary>
	/// Switches to the hero camera after 0.1 seconds.
	/// </summary>
	IEnumerator letcameraOPenCar(){
		
		yield return new WaitForSeconds (0.1f);
		
		MainCam.enabled = false;
		HeroCam.enabled = true;
		
	}
	
	
	IEnumerator cargirlReset1(){
		
		yield return new WaitForSeconds (4);
		
		GameObject s1 =GameObject .FindGameObjectWithTag("gril_getlost1");
		
	}
	
	
	IEnumerator takeHero_close_cardoor1(){
		
		yield return new WaitForSeconds (3);
		
		// Plays the same door-close animation as close_cardoor1, after a 3-second delay.
		GameObject cargril1 = GameObject .FindGameObjectWithTag("opencar1");
		cargril1.GetComponent<Animation>().Play("close_cardoor1");
		
	}
	//--------------heli section------------------------------------

	public void HeliHeroTakeClick(){
		// Does nothing unless GRAND_LEVEL is 25. On that level it places the player beside
		// "HelicopterModel/Cube_car1" at the fixed height, restores the main canvas and joystick,
		// hides the heli UI and stops the heli engine sound.
		int level = PlayerPrefs.GetInt ("GRAND_LEVEL", 0);
		
		if(level==25){

			Debug.Log("HeliHeroTakeClick");

			GameObject heli = GameObject .Find ("HelicopterModel/Cube_car1");
			
			IsInPlayer = false;
			
			MainPlayer.SetActive(true);
			MainPlayer.transform.position=new Vector3(heli.transform.position.x,-34.67f,heli.transform.position.z);
			joystick.SetActive (true);
			FollowCamera.SetActive (false);
			HeliTakeBT.enabled = false;
			
			MainCanvas.enabled = true;
			Helicanvas.enabled =  false;
			ChangeGunBT.enabled = false;

			GameObject sound = GameObject .Find("ForSound");
			BGSound func2= sound.GetComponent<BGSound>();
			func2.Heli_ENGINE_Stop();

		}
		
		
		
		
	}
	
	public void HeliTakeClick(){
		// Also limited to level 25. It hides the player and main canvas, activates FollowCamera
		// and switches the "FolowCamera" object to the heli view. GameObject.Find sees only active
		// objects, so if FollowCamera is that object, activating it first is required.
		int level = PlayerPrefs.GetInt ("GRAND_LEVEL", 0);
		if(level==25){

			Debug.Log("HeliTakeClick");

			IsInPlayer= true;
			
			MainPlayer.SetActive(false);
			joystick.SetActive (false);
			FollowCamera.SetActive (true);
			
			MainCanvas.enabled = false;
			ChangeGunBT.enabled = true;
			GameObject fallow = GameObject .Find ("FolowCamera");
			
			FollowTargetCamera mapF = fallow.GetComponent<FollowTargetCamera> ();
			mapF.ChangeHeliCam();
			
			// The heli canvas is shown only when "ChooseSpaceyan" is 1. In every other case it
			// stays as it was.
			if(PlayerPrefs.GetInt ("ChooseSpaceyan")==1){
				Helicanvas.enabled = true;
			}
			
		}
	}

	//---------heli sectuion end-------------------------------
	
	
}
