/*
 * Runs a menu scene that combines a weapon shop, a one-time pack purchase, sliding panel
 * animations and music and sound settings, with all persistent state kept in PlayerPrefs. Start
 * seeds default prefs on first run, starts background music through the BGSound component on the
 * "ForSound" object, and shows the first gun. The left and right buttons move through a three-slot
 * carousel in Big_Gun, and the visible slot, mirrored in CurentWeapon, decides which gun equipBT
 * buys. Update redraws the money text and calls changgun every frame, so the lock overlay and the
 * "gun" pref follow the visible slot. The wpnani, pack1 and car_anim flags record which panel
 * animation last ran, so each panel button can pick the matching transition.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopscene : MonoBehaviour {

	/// <summary>
	/// Static, so the value is shared by every instance and can be read without a reference to this
	/// component; equipBT sets it to 1 when the AK47 is bought.
	/// </summary>
	public static int ak47parches;
	public Canvas SplashMenu;
	public Canvas splashSettingMenu;
	public RawImage M_smallImg;
	public RawImage M_BigImg;
	public RawImage M_OnImg;
	public RawImage M_OffIng;
	public RawImage s_smallImg;
	public RawImage S_BigImg;
	public RawImage s_OnImg;
	public RawImage s_OffIng;
	public GameObject weapomBTimg;
	public GameObject BG_animation;
	public GameObject pistolani;
	public Animation store_animation;
	public GameObject packs_animation;
	public GameObject Car_animation;
	public RawImage leftweaspon1;
	public RawImage rightweapon1;
	public RawImage carBTIMG;
	public Text totalmoney;
	/// <summary>
	/// Panel flags that the panel buttons read and reset: weraponBT leaves car_anim at 2 and pack1
	/// at 1, CarBT leaves car_anim at 1 and wpnani at 1, and storeBT and packsBT reset all three to
	/// 0.
	/// </summary>
	public int wpnani = 0;
	public int pack1 = 0;
	public int car_anim = 0;

	/// <summary>
	/// Prices subtracted from Total_Money. A purchase needs the balance to be at least the price,
	/// so a balance of exactly 8000 buys the AK47 and leaves 0.
	/// </summary>
	private int PistolPrize = 5000;
	private int ak47= 8000;
	private int rocketloncher = 25000;
	private int Buy_pack_price = 100000;
	/// <summary>
	/// Holds 1, 2 or 3, one more than the index of the visible Big_Gun slot. It starts at 1 to
	/// match Start showing Big_Gun[0], and only leftweapon and rightweapon change it.
	/// </summary>
	private int CurentWeapon = 1;
	public Text pistolPriceTXT;
	public Text ak47priceTXT;
	public Text rockePriceTXT;
	/// <summary>
	/// Needs at least three elements, because indices 0, 1 and 2 are read directly. Exactly one of
	/// them is expected to be enabled at a time.
	/// </summary>
	public RawImage[] Big_Gun;
	public RawImage gunlock;

	/// <summary>
	/// Each of these is set to 1 by a successful purchase and is never reset in this class.
	/// </summary>
	public static int pistolparches = 0;
	public static int rpgparches;
	public static int denis;



	void Start ()
	{

		// GameObject.Find returns null when no active object has this name, and the GetComponent
		// call on the next line would then throw.
		GameObject Dontdestroy = GameObject.Find ("ForSound");
		BGSound sound = Dontdestroy.GetComponent<BGSound> ();
		sound.StartBKPlay ();


		// GetInt returns 0 for a key that was never saved, so this block runs only until the
		// marker is set to 100. It gives a new player 1000 money, level 1, and music and sound
		// switched on.
		if (PlayerPrefs.GetInt ("123456") == 0) {

			PlayerPrefs.SetInt("Total_Money",1000);
			PlayerPrefs.SetInt("GRAND_LEVEL",1);
			PlayerPrefs.SetInt("123456",100);
			PlayerPrefs.SetInt("gang_Music",1);
			PlayerPrefs.SetInt("gang_Sound",1);
		}

		splashSettingMenu.enabled = false;
	
		rightweapon1.enabled = false;
		// bg starts the music again, and SoundCheck runs after it so that a saved music-off pref
		// can stop it.
		bg ();
		SoundCheck ();
		pistolPriceTXT.enabled = true;
		ak47priceTXT.enabled = false;
		rockePriceTXT.enabled = false;
		Big_Gun[0].enabled = true;
		Big_Gun[1].enabled = false;
		Big_Gun[2].enabled = false;



		// "gun" holds 100 while the visible gun is not owned, and 0, 1 or 2 once that slot's gun
		// is owned.
		if(PlayerPrefs.GetInt("PISTOL_PURCHASE")==0)
		{gunlock.enabled = true;
			PlayerPrefs.SetInt("gun",100);
		}
		
		else
		{gunlock.enabled = false;
		PlayerPrefs.SetInt("gun",0);
		}

	}


	/// <summary>
	/// The outer if has no braces, so it guards the inner one. The pack is bought only when
	/// BuyPack_money is not yet positive and the balance covers 100000; for example, 150000 drops
	/// to 50000 and the flag blocks any second purchase.
	/// </summary>
	public void Buy_packBT()
	{

		if (PlayerPrefs.GetInt ("BuyPack_money") <= 0)
		if (PlayerPrefs.GetInt ("Total_Money") >= Buy_pack_price) {
			PlayerPrefs.SetInt("BuyPack_money",1);
			PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")-Buy_pack_price);
			PlayerPrefs.SetInt("Pack_Objeck",1);
			denis = 1;
			Debug.Log("pistolparches");
		}
	}





	/// <summary>
	/// Buys the gun in the visible slot. The purchase needs three things: the gun is not owned yet,
	/// the matching gamehandle unlock value equals 1, and the balance is high enough. If any of
	/// them fails, nothing changes and no message is shown.
	/// </summary>
	public void equipBT(){
		
		FindSoundObj ();

		if (CurentWeapon == 1) { 
			if(PlayerPrefs.GetInt("PISTOL_PURCHASE")<=0)
				if(gamehandle.pistolUnlock == 1)
					if(PlayerPrefs.GetInt("Total_Money")>=PistolPrize){
				PlayerPrefs.SetInt("PISTOL_PURCHASE",1);
				PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")-PistolPrize);
						PlayerPrefs.SetInt("gun",0);
				gunlock.enabled = false;
						pistolparches = 1;
				

				Debug.Log("pistolparches");

			}}

				else if(CurentWeapon == 2)

		{	Debug.Log("ak47");
		if(PlayerPrefs.GetInt("AK47_PURCHASE")<=0)
				if(gamehandle.ak47Unlock == 1)
					if(PlayerPrefs.GetInt("Total_Money")>=ak47){
						// The purchase flags are stored as 1, 3 and 5 for the three guns. Because
						// the other checks here compare them only with 0, any nonzero value counts
						// as owned.
						PlayerPrefs.SetInt("AK47_PURCHASE",3);
				PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")-ak47);
						PlayerPrefs.SetInt("gun",1);
						gunlock.enabled = false;

						ak47parches = 1;

			}}
		else if (CurentWeapon == 3 ) {
			if(PlayerPrefs.GetInt("rocket_PURCHASE")<=0)
				if(gamehandle.rpgUnlock == 1)
					if(PlayerPrefs.GetInt("Total_Money")>=rocketloncher){
				PlayerPrefs.SetInt("rocket_PURCHASE",5);
				PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money")-rocketloncher);
					Debug.Log("dg");
					PlayerPrefs.SetInt("gun",2);
				gunlock.enabled = false;

				rpgparches = 1;

			}}

	}
	/// <summary>
	/// Called every frame by Update. It clears the lock overlay and then shows it again if the
	/// visible gun is unowned. For an owned gun it rewrites "gun" to that slot's index; for an
	/// unowned one it leaves "gun" as the carousel buttons last set it.
	/// </summary>
	void changgun()
	{
		gunlock.enabled = false;
		if (Big_Gun [0].enabled == true) {
			
			if(PlayerPrefs.GetInt("PISTOL_PURCHASE")==0)
			{gunlock.enabled = true;
				
			}

			else
			{gunlock.enabled = false;

				PlayerPrefs.SetInt("gun",0);
			}


		} else if (Big_Gun [1].enabled == true) {
			if(PlayerPrefs.GetInt("AK47_PURCHASE")==0)
			{gunlock.enabled = true;

				
			}

			else
			{gunlock.enabled = false;
				
				
				PlayerPrefs.SetInt("gun",1);
			}


		} else if (Big_Gun [2].enabled == true) {
			if(PlayerPrefs.GetInt("rocket_PURCHASE")==0)
			{gunlock.enabled = true;

			}

			else
			{gunlock.enabled = false;
				
				
				PlayerPrefs.SetInt("gun",2);
			}


		}
	}

	/// <summary>
	/// From car_anim 0 it slides the pack and car panels, and from 2, the weapon panel, it
	/// crossfades to the car. When car_anim is already 1, no animation plays. All three flags are
	/// overwritten afterwards, so the car panel counts as the open one.
	/// </summary>
	public void CarBT()
	{
		FindSoundObj ();

		if (car_anim == 0) {
			carBTIMG.enabled = true;
			packs_animation.GetComponent<Animation> ().CrossFade ("packleft");
			Car_animation.GetComponent<Animation> ().CrossFade ("car_left2");
			car_anim=1;
			Debug.Log("1");
		}
		else if (car_anim == 2) {
			carBTIMG.enabled = true;
			Car_animation.GetComponent<Animation> ().CrossFade ("car_left2");
			weapomBTimg.GetComponent<Animation> ().Play ("weaponleft2");
			car_anim = 1;
			Debug.Log("2");

		}
		Debug.Log("3");
		wpnani = 1;
		car_anim=1;
		pack1 = 0;
	}
	/// <summary>
	/// Plays the store entry animations, stops the car and weapon clips, and hides the car image
	/// before clearing every panel flag.
	/// </summary>
	public void storeBT()
	{
		FindSoundObj ();

	BG_animation.GetComponent<Animation>().Play("mainmenu_left");
		store_animation.GetComponent<Animation>().Play("store_left");
		packs_animation.GetComponent<Animation>().Play("packleft3");
		Car_animation.GetComponent<Animation>().Stop("car_left1");
		weapomBTimg.GetComponent<Animation>().Stop("weaponleft2");
		carBTIMG.enabled = false;

		if (wpnani == 1) {
			packs_animation.GetComponent<Animation> ().Play ("packleft3");
		}
		pack1 = 0;
		wpnani = 0;
		car_anim=0;

	}

	/// <summary>
	/// Reverses the main menu animation. wpnani is checked first, so after CarBT, which sets both
	/// flags, only the weapon clip plays. The flags are left unchanged here.
	/// </summary>
	public void backBT()
	{

		FindSoundObj ();

		BG_animation.GetComponent<Animation>().Play("mainmenu_right");
		store_animation.GetComponent<Animation>().Play("store_left2");
		if (wpnani == 1) {
			weapomBTimg.GetComponent<Animation> ().Play ("weaponleft2");
		} else if (car_anim == 1) {
		
			Car_animation.GetComponent<Animation> ().Stop ("car_left1");
		}

	}

	/// <summary>
	/// The first press, with wpnani at 0, slides in the weapon and pack panels. A later press
	/// crossfades from the car panel only when car_anim is 1. The final assignments mark the weapon
	/// panel as the open one either way.
	/// </summary>
	public void weraponBT()
	{
		FindSoundObj ();

		carBTIMG.enabled = false;

	
	
		if (wpnani == 0) {	
			Debug.Log ("car_left");
			weapomBTimg.GetComponent<Animation> ().Play ("weaponleft");
			packs_animation.GetComponent<Animation> ().Play ("packleft");
			wpnani = 1;
			pack1 = 1;
		} else if (car_anim == 1) {
			Debug.Log ("car_left");
			Car_animation.GetComponent<Animation> ().CrossFade ("car_left1");
			carBTIMG.enabled = true;
			weapomBTimg.GetComponent<Animation> ().CrossFade ("weaponleft");
		}
		pack1 = 1;
		car_anim=2;

	
	}
	/// <summary>
	/// Moves the carousel from slot 0 to 1 and from 1 to 2, and does nothing at slot 2. Reaching
	/// slot 2 hides the left arrow, and any move shows the right arrow. "gun" becomes 100 while the
	/// new gun is locked.
	/// </summary>
	public void leftweapon()
	{

		FindSoundObj ();


		rightweapon1.enabled = true;
		if (Big_Gun [0].enabled) {
			Big_Gun [0].enabled = false;
			Big_Gun [1].enabled = true;
			Big_Gun [2].enabled = false;
			CurentWeapon = 2;
			ak47priceTXT.enabled = true;
			pistolPriceTXT.enabled = false;
			rockePriceTXT.enabled = false;

						
			if(PlayerPrefs.GetInt("AK47_PURCHASE")==0)
			{gunlock.enabled = true;
				PlayerPrefs.SetInt("gun",100);
				
			}
			
			else
			{gunlock.enabled = false;
				
				PlayerPrefs.SetInt("gun",1);
			}

		} 
		
		
		else if (Big_Gun [1].enabled) {
			Big_Gun [0].enabled = false;
			Big_Gun [1].enabled = false;
			Big_Gun [2].enabled = true;
			ak47priceTXT.enabled = false;
			pistolPriceTXT.enabled = false;
			rockePriceTXT.enabled = true;
			CurentWeapon = 3;


			leftweaspon1.enabled = false;


			if(PlayerPrefs.GetInt("rocket_PURCHASE")==0)
			{gunlock.enabled = true;
				PlayerPrefs.SetInt("gun",100);
				
			}
			
			else
			{gunlock.enabled = false;
				
				PlayerPrefs.SetInt("gun",2);
			}

		}
	}
	/// <summary>
	/// Mirrors leftweapon: it moves from slot 2 to 1 and from 1 to 0, and does nothing at slot 0.
	/// Reaching slot 0 hides the right arrow.
	/// </summary>
	public void rightweapon()
	{

		FindSoundObj ();

		if (Big_Gun [2].enabled) {
			Big_Gun [0].enabled = false;
			Big_Gun [1].enabled = true;
			Big_Gun [2].enabled = false;
			ak47priceTXT.enabled = true;
			pistolPriceTXT.enabled = false;
			rockePriceTXT.enabled = false;
			CurentWeapon = 2;
			leftweaspon1.enabled = true;

			if(PlayerPrefs.GetInt("AK47_PURCHASE")==0)
			{gunlock.enabled = true;
				PlayerPrefs.SetInt("gun",100);
				
			}
			
			else
			{gunlock.enabled = false;
				
				PlayerPrefs.SetInt("gun",1);
			}

		} 
		
		else if (Big_Gun [1].enabled) {
			Big_Gun [0].enabled = true;
			Big_Gun [1].enabled = false;
			Big_Gun [2].enabled = false;
			ak47priceTXT.enabled = false;
			pistolPriceTXT.enabled = true;
			rockePriceTXT.enabled = false;
			CurentWeapon = 1;
			rightweapon1.enabled = false;
			
			leftweaspon1.enabled = true;




			if(PlayerPrefs.GetInt("PISTOL_PURCHASE")==0)
			{gunlock.enabled = true;
				PlayerPrefs.SetInt("gun",100);
				
			}
			
			else
			{gunlock.enabled = false;
				
				PlayerPrefs.SetInt("gun",0);
			}

		}
	}
	/// <summary>
	/// When pack1 is 1, the weapon panel is open and both panels slide out. Otherwise, with
	/// car_anim at 1, it crossfades away from the car panel. All flags then return to 0.
	/// </summary>
	public void packsBT()
	{
		FindSoundObj ();
		
	
	
		if (pack1 == 1) {
			
			packs_animation.GetComponent<Animation> ().Play ("packleft3");
			weapomBTimg.GetComponent<Animation> ().Play ("weaponleft2");
			wpnani = 0;
			car_anim=0;
			
	} else if (car_anim == 1) {
			Car_animation.GetComponent<Animation> ().CrossFade ("car_left1");
			packs_animation.GetComponent<Animation> ().CrossFade ("packleft3");
		
			
		}
		pack1 = 0;
		car_anim=0;
		wpnani = 0;
	
	
	}

	public void bg(){

		// Restarts background music without checking the gang_Music pref.
		GameObject Dontdestroy = GameObject.Find ("ForSound");
		BGSound sound = Dontdestroy.GetComponent<BGSound> ();
		sound.StartBKPlay ();


	}
	//---------------------------------------------------------
	// music Object Func open
	//---------------------------------------------------------
	public void checkmusic()
	{
		// Stops both tracks but leaves the saved music pref unchanged.
		GameObject Dontdestroy = GameObject.Find ("ForSound");
		BGSound sound = Dontdestroy.GetComponent<BGSound> ();
		sound.StartBKStop();
		sound.Playarea1Stop();

	}

	void SoundCheck()

	{
		// Sets the toggle images to match the saved prefs. A music pref of 0 stops the tracks, and
		// any other value plays the background track. The sound pref only changes images here.
		if(PlayerPrefs.GetInt("gang_Music")==00){
			M_smallImg.enabled = false;
			M_BigImg.enabled = true;
			M_OffIng.enabled = true;
			M_OnImg.enabled = false;
			
			GameObject Dontdestroy = GameObject.Find ("ForSound");
			BGSound sound = Dontdestroy.GetComponent<BGSound> ();
			sound.StartBKStop();
			sound.Playarea1Stop();
				
		}else{
			M_smallImg.enabled = true;
			M_BigImg.enabled = false;
			M_OnImg.enabled = true;
			M_OffIng.enabled = false;
			
			
			GameObject Dontdestroy = GameObject.Find ("ForSound");
			BGSound sound = Dontdestroy.GetComponent<BGSound> ();
			sound.StartBKPlay();
				sound.Playarea1Stop();
				
		}

		if(PlayerPrefs.GetInt("gang_Sound")==00){
			s_smallImg.enabled = false;
			S_BigImg.enabled = true;
			s_OffIng.enabled = true;
			s_OnImg.enabled = false;

		}else{
			s_smallImg.enabled = true;
			S_BigImg.enabled = false;
			s_OnImg.enabled = true;
			s_OffIng.enabled = false;
		}


	}

	/// <summary>
	/// Turns music on now and saves 1, so SoundCheck restores the on state in a later scene start.
	/// </summary>
	public void MusicOnClick()
	{
		FindSoundObj ();

		M_smallImg.enabled = true;
		M_BigImg.enabled = false;
		M_OnImg.enabled = true;
		M_OffIng.enabled = false;

		
		PlayerPrefs.SetInt ("gang_Music", 1);
		
		GameObject Dontdestroy = GameObject.Find ("ForSound");
		BGSound sound = Dontdestroy.GetComponent<BGSound> ();
		sound.StartBKPlay();
		
	}
	
	/// <summary>
	/// Saves 0 and stops both tracks, matching the off branch of SoundCheck.
	/// </summary>
	public void MusicOffClick()
	{
		FindSoundObj ();


	M_smallImg.enabled = false;
		M_BigImg.enabled = true;
		M_OffIng.enabled = true;
		M_OnImg.enabled =false;

		
		PlayerPrefs.SetInt ("gang_Music", 0);
		
		GameObject Dontdestroy = GameObject.Find ("ForSound");
		BGSound sound = Dontdestroy.GetComponent<BGSound> ();
		sound.StartBKStop();
		
		
		sound.Playarea1Stop();
		
	}
	
	
	//---------------------------------------------------------
	// Exit Game Func open
	//---------------------------------------------------------
	public void ExitBT()
	{
		FindSoundObj ();


		// Application.Quit has no effect inside the editor.
		Application.Quit();
		
		
	}
	//---------------------------------------------------------
	// Splash Setting Func
	//---------------------------------------------------------
	
	
	
	public void SoundOnClick()
	{
		
		FindSoundObj ();
		
		
		// Acts only when the pref is exactly 0. For any other stored value, the images stay
		// unchanged.
		if(PlayerPrefs.GetInt("gang_Sound") == 0)
		{
			
			
			s_smallImg.enabled =true;
			S_BigImg.enabled = false;
			s_OnImg.enabled = true;
			s_OffIng.enabled =false;
			
			
			
			
			PlayerPrefs.SetInt("gang_Sound",1);
			
			
			
		}
		
		
		
	}
	
	public void SoundOffClick()
	{
		
		FindSoundObj ();
		
		// Acts only when the pref is exactly 1, so SoundOnClick and SoundOffClick move the pref
		// between 0 and 1.
		if(PlayerPrefs.GetInt("gang_Sound") == 1)
		{
			
			s_smallImg.enabled =false;
			S_BigImg.enabled = true;
			s_OnImg.enabled = false;
			s_OffIng.enabled = true;
			
			PlayerPrefs.SetInt("gang_Sound",0);
		}
		
	}
	
	//---------------------------------------------------------
	// Splash game Scene Loading Func Open
	//---------------------------------------------------------
	public void SplashPlayBT()
	{
		FindSoundObj ();


		// Loads the scene named "Loading"; the chosen level is passed only through the GRAND_LEVEL
		// pref.
		Application.LoadLevel("Loading");
		

	}
	
	//---------------------------------------------------------
	// SplashSetting Func open
	//---------------------------------------------------------
	
	public void settingMenuBT()
	{
		FindSoundObj ();


		// Freezes scaled time while the settings canvas is open; cancleBT sets it back to 1.
		Time.timeScale = 0f;
		
		
		splashSettingMenu.enabled = true;
		
	}


	/// <summary>
	/// Plays the button click effect. Almost every handler calls it first, so each one also depends
	/// on the "ForSound" object existing.
	/// </summary>
	public void FindSoundObj()
	{
		GameObject sound = GameObject.Find ("ForSound");
		BGSound Sound = sound.GetComponent<BGSound> ();
		Sound.BTEffect();


	}
	
	public void cancleBT()
	{

		FindSoundObj ();

		Time.timeScale = 1f;
	
		splashSettingMenu.enabled = false;
		
		// settingMenuBT never disables SplashMenu, so enabling it here only makes sure it is
		// shown.
		SplashMenu.enabled = true;
		
	}
	
	//---------------------------------------------------------
	// RaTe US Func open
	//---------------------------------------------------------
	
	
	public void RateUs () {
		
		
		FindSoundObj ();


		// Opens the game's store page in an external app or browser.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solrerix.gangstercrimesimulator");
		
	}
	
	//---------------------------------------------------------
	// More Games Func open
	//---------------------------------------------------------
	
	public void MoreGames () {
		
		
		FindSoundObj ();


		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Zenrofen+Studios");
		
	}

	public void Level_1() {
		// Level_1 both stores the level and loads the scene right away.
		PlayerPrefs.SetInt ("GRAND_LEVEL", 1);

		Application.LoadLevel("Loading");

	}
	/// <summary>
	/// Level_2 through Level_20 all work the same way: GRAND_LEVEL is set to the button's number
	/// before unlockLevel is read, and no scene is loaded here.
	/// </summary>
	public void Level_2() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 2);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 2 ) {
		}

}
	public void Level_3() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 3);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 3 ) {
		}
		
	}
	public void Level_4() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 4);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 4 ) {
		}
		
	}
	public void Level_5() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 5);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 5 ) {
		}
		
	}
	public void Level_6() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 6);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 6 ) {
		}
		
	}
	public void Level_7() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 7);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 7 ) {
		}
		
	}
	public void Level_8() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 8);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 8 ) {
		}
		
	}
	public void Level_9() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 9);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 9 ) {
		}
		
	}
	public void Level_10() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 10);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 10 ) {
		}
		
	}
	public void Level_11() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 11);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 11 ) {
		}
		
	}
	public void Level_12() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 12);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 12 ) {
		}
		
	}
	public void Level_13() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 13);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 13 ) {
		}
		
	}
	public void Level_14() {

		Debug.Log ("level9");
		PlayerPrefs.SetInt ("GRAND_LEVEL", 14);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 14 ) {
		}
		
	}
	public void Level_15() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 15);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 15 ) {
		}
		
	}
	public void Level_16() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 16);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 16 ) {
		}
		
	}
	public void Level_17() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 17);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 17 ) {
		}
		
	}
	public void Level_18() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 18);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 18 ) {
		}
		
	}
	public void Level_19() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 19);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 19 ) {
		}
		
	}
	public void Level_20() {
		PlayerPrefs.SetInt ("GRAND_LEVEL", 20);
		int unlockLevel = PlayerPrefs.GetInt ("unlockLevel");
		if (unlockLevel >= 20 ) {
		}
		
	}



	void Update ()
	{

		// Reading the pref every frame makes any purchase show in the text right away.
		// Concatenating with string.Empty turns the int into text.
		totalmoney.text = string.Empty + PlayerPrefs.GetInt ("Total_Money");

		changgun ();
		


	}


}
