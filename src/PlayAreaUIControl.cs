/*
 * Runs the gameplay HUD: a weapon selector driven by two cycling buttons, rightclick and
 * leftclick, plus the pause, resume, restart and home buttons. The six changeItem icons hold the
 * current selection. Each click reads the stored GRAND_LEVEL, picks the rules for that level
 * range, and moves from the shown icon to the next weapon. It switches the visible icon, the
 * fightingBT/firingBT pair, the active weapon object and the stored "gun" value together. Which
 * weapons a lap reaches also depends on static flags shared with other classes
 * (shopscene.pistolparches, ak47parches and denis, the FireBullet firing flags, Hero.inCar_P_T)
 * and on the "Pack_Objeck" preference. Sounds go through the BGSound component on the scene object
 * named "ForSound", and the pause handlers set the global Time.timeScale and show or hide
 * pause_Canvas.
 */
using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Public methods are meant to be wired to UI button events in the scene; the empty Update means
/// nothing here changes between clicks on its own.
/// </summary>
public class PlayAreaUIControl : MonoBehaviour
{

    /// <summary>
    /// Selection icons; indices 0 to 5 are all read, so the array needs at least six entries. Going
    /// by the weapon object enabled alongside each, 0 is fists, 1 pistol, 2 AK-47, 3 RPG, 4 shotgun
    /// and 5 machine gun. The click handlers choose their next step by which icon is enabled, so
    /// switching branches turn one on and the others off.
    /// </summary>
    public RawImage[] changeItem;
    /// <summary>
    /// Shown while fists are selected and hidden when a gun is selected; firingBT is toggled the
    /// opposite way.
    /// </summary>
    public RawImage fightingBT;
    public RawImage firingBT;
    /// <summary>
    /// Weapon model objects; handlers activate the one matching the selected icon and deactivate
    /// the rest, though some steps only touch the objects that could have been active before.
    /// </summary>
    public GameObject pistolOJK;
    public GameObject ak47OJK;
    public GameObject rpgOJK;
    public GameObject shotgunOJK;
    public GameObject machineGunOJK;
    /// <summary>
    /// Every click that gets past the Hero.inCar_P_T check cross-fades this animation to "sam_idle"
    /// and sets that clip to a tenth of normal speed.
    /// </summary>
    public Animation playerOBJ;
    public Animation sam_idleani;
    /// <summary>
    /// Pause menu; pauseBT shows it while time is stopped, and resumeBT or HomeBT hide it.
    /// </summary>
    public Canvas pause_Canvas;

    private float animSpeed=0.3f;
    /// <summary>
    /// Set to 1 by the shotgun steps of rightclick on levels 3 to 15, by the machine-gun-to-fists
    /// step of rightclick on levels 16 to 25, and by the machine-gun-to-shotgun step of leftclick
    /// on levels 3 to 5; nothing in this class sets it back to 0.
    /// </summary>
    public int machinegunchange;
    public int shotgunchange=1;
    

    /// <summary>
    /// Puts the selector in its fist state. The click handlers depend on this, because on most
    /// levels their first step is taken only when icon 0 is enabled. The shotgun and machine gun
    /// objects are switched off, while the pistol, AK-47 and RPG objects keep whatever state the
    /// scene gives them.
    /// </summary>
    void Start()
    {
        changeItem[0].enabled = true;
        changeItem[1].enabled = false;
        changeItem[2].enabled = false;
        changeItem[3].enabled = false;
        changeItem[4].enabled = false;
        changeItem[5].enabled = false;
        fightingBT.enabled = true;
        firingBT.enabled = false;

        pause_Canvas.enabled = false;//pause canvas default disable
        shotgunOJK.SetActive(false);
        machineGunOJK.SetActive(false);
    }

    void Update()
    {

    }

    /// <summary>
    /// Plays the button click effect used by most handlers here.
    /// </summary>
    public void BTSoundObj()
    {          
          // GameObject.Find searches the active scene objects by name on every call; if no active
          // object is named "ForSound" it returns null and the next line throws, so that object
          // must exist wherever this HUD is used.
          GameObject loadToTalObject = GameObject.Find("ForSound");             
          BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();
          loadToTal.BTEffect();          
      }

   /// <summary>
   /// Pauses the game; the click sound is started before time is frozen.
   /// </summary>
   public void pauseBT()
    {
        BTSoundObj();
        // Time.timeScale is global, so this stops time-scaled movement, physics and animation
        // everywhere until resumeBT, HomeBT or restartBT set it back to 1.
        Time.timeScale = 0;//pause game
        pause_Canvas.enabled=true;//active pause canvas

        // Stops the play-area music and the police siren; resumeBT restarts the music with
        // PlayareaPlay1.
        GameObject loadToTalObject = GameObject.Find("ForSound");
          
          BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();
          loadToTal.Playarea1Stop();
          loadToTal.policesirenStop();
        
        // PlayerPrefs.GetInt returns 0 when the key is missing. Both branches below run the same
        // check, so on any level policesirenStop is called a second time when
        // gamehandle.p_sairan_lvl20 is 1.
        int grand_level_;
        grand_level_=PlayerPrefs.GetInt("GRAND_LEVEL");
        if(grand_level_==20)
        {
            if(gamehandle.p_sairan_lvl20==1)
            {
                  GameObject load_ = GameObject.Find("ForSound");
                  BGSound loadToTal_pause = load_.GetComponent<BGSound>();
                  loadToTal_pause.policesirenStop();
            }
        }
        else
        {
            if(gamehandle.p_sairan_lvl20==1)
            {
                  GameObject load_ = GameObject.Find("ForSound");
                  BGSound loadToTal_pause = load_.GetComponent<BGSound>();
                  loadToTal_pause.policesirenStop();
            }
        }
    }
   

    

    /// <summary>
    /// Leaves the match for the "Splash" scene.
    /// </summary>
    public void HomeBT()
    {
        BTSoundObj();
        // timeScale keeps its value across scene loads, so it is restored here; left at 0 after a
        // pause, the splash scene would start frozen.
        Time.timeScale = 1;
        pause_Canvas.enabled=false;//disable pause canvas
       
        // LoadLevel returns to this method, so the siren stop below still runs in the same call.
        Application.LoadLevel("Splash");


         GameObject loadToTalObject = GameObject.Find("ForSound");
          
          BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

          loadToTal.policesirenStop();
      
    }  


    /// <summary>
    /// Hands a fixed store web address to Application.OpenURL; unlike the other buttons it plays no
    /// click sound and leaves timeScale and the pause canvas as they are.
    /// </summary>
    public void MoreGameBT()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Zenrofen+Studios");
    }





    /// <summary>
    /// Undoes pauseBT: time runs again, the menu closes and the play-area music restarts.
    /// </summary>
    public void resumeBT()
    {
        BTSoundObj();
        Time.timeScale = 1;
         pause_Canvas.enabled=false;//disable pause canvas

          GameObject loadToTalObject = GameObject.Find("ForSound");
          
          BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();
         
          loadToTal.PlayareaPlay1();

            int grand_level_;
                grand_level_=PlayerPrefs.GetInt("GRAND_LEVEL");

                // The siren is played again only when GRAND_LEVEL is 20 and
                // gamehandle.p_sairan_lvl20 is 1, whereas pauseBT stops it on any level, so on
                // other levels it stays off after a resume.
                if(grand_level_==20 && gamehandle.p_sairan_lvl20==1)
                {
                    GameObject load_ = GameObject.Find("ForSound");
                    BGSound playsound_pause = load_.GetComponent<BGSound>();
                    playsound_pause.policesirenPlay();
                }
           
    }  

    /// <summary>
    /// Steps the weapon selection one way. GRAND_LEVEL picks one of five rule sets: 1, 2, 3 to 5, 6
    /// to 15, and 16 to 25. Any other value, including the 0 returned for a missing key, matches no
    /// branch, and the click does nothing. Each branch enables an icon that another test looks for,
    /// so the else-if chains are what keep one click to one step; separate if statements would run
    /// several steps in a single click.
    /// </summary>
    public void rightclick()
        {
            int p = 0;
            p = PlayerPrefs.GetInt("GRAND_LEVEL");
            if (p == 1)
            {
                // While Hero.inCar_P_T is 1 the click is ignored entirely, before any flag or
                // animation is reset.
                if (Hero.inCar_P_T == 1)
                {
                    return;
                }
                // Every click that passes the check stops AK-47 and RPG firing, whatever weapon is
                // selected or chosen next.
                FireBullet.ak47_run_firing = 0;
                FireBullet.rpg_run_firing = 0;

                // playerOBJ is already an Animation, so GetComponent finds the Animation on the
                // same object; CrossFade blends to "sam_idle" and the 0.1 speed plays it at a
                // tenth of normal rate.
                playerOBJ.GetComponent<Animation>().CrossFade("sam_idle");
                playerOBJ.GetComponent<Animation>()["sam_idle"].speed = 0.1f;

                // On level 1 the only step keeps the fist state: with fists shown, the fist icon,
                // fightingBT and empty hands are set again and "gun" is stored as 0; with any
                // other icon shown, the click only resets flags and the animation.
                if (changeItem[0].enabled == true)
                {

                    changeItem[0].enabled = true;//fight
                    fightingBT.enabled = true;
                    firingBT.enabled = false;

                    pistolOJK.SetActive(false);
                    ak47OJK.SetActive(false);
                    rpgOJK.SetActive(false);

                    PlayerPrefs.SetInt("gun", 0);
                }

            }

            else if (p == 2)
            {
                // Level 2 follows the same rules as level 1.
                if (Hero.inCar_P_T == 1)
                {
                    return;
                }
                FireBullet.ak47_run_firing = 0;
                FireBullet.rpg_run_firing = 0;

                playerOBJ.GetComponent<Animation>().CrossFade("sam_idle");
                playerOBJ.GetComponent<Animation>()["sam_idle"].speed = 0.1f;

                if (changeItem[0].enabled == true)
                {

                    changeItem[0].enabled = true;//fight
                    fightingBT.enabled = true;
                    firingBT.enabled = false;

                    pistolOJK.SetActive(false);
                    ak47OJK.SetActive(false);
                    rpgOJK.SetActive(false);

                    PlayerPrefs.SetInt("gun", 0);
                }

            }

            else if (p == 3 || p == 4 || p == 5)
            {
                // Levels 3 to 5 cycle fists, pistol, shotgun, machine gun and back to fists, with
                // shopscene.pistolparches as a one-shot token meaning the next click from fists
                // goes to the pistol. Example: fists with the token at 1 go to the pistol and
                // clear it; from the pistol, with "Pack_Objeck" at 1, the shotgun; then the
                // machine gun; then fists, which sets the token back to 1 for the next lap.
                if (Hero.inCar_P_T == 1)
                {
                    return;
                }
                FireBullet.ak47_run_firing = 0;
                FireBullet.rpg_run_firing = 0;

                playerOBJ.GetComponent<Animation>().CrossFade("sam_idle");
                playerOBJ.GetComponent<Animation>()["sam_idle"].speed = 0.1f;

                // While the token is 1 this branch wins even when fists are not shown, and then
                // the click changes nothing else.
                if (shopscene.pistolparches == 1)//pistol
                {
                    print("lvl4_duns");
                    if (changeItem[0].enabled == true)
                    {
                        changeItem[0].enabled = false;//fight
                        changeItem[1].enabled = true;//pistol
                        changeItem[5].enabled = false;
                        changeItem[4].enabled = false;
                        changeItem[2].enabled = false;
                        changeItem[3].enabled = false;

                        fightingBT.enabled = false;
                        firingBT.enabled = true;

                        pistolOJK.SetActive(true);//pistol active
                        ak47OJK.SetActive(false);
                        rpgOJK.SetActive(false);
                        shotgunOJK.SetActive(false);
                        machineGunOJK.SetActive(false);

                        // The pistol is stored as "gun" 0 (levels 1 and 2 also store 0 with
                        // fists); elsewhere in this class 1 goes with the AK-47, 2 with the RPG, 3
                        // with the machine gun and 4 with the shotgun.
                        PlayerPrefs.SetInt("gun", 0);


                        // Plays the reload sound for the newly selected pistol.
                        GameObject loadToTalObject = GameObject.Find("ForSound");
                        BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();
                        loadToTal.gunloadPlay();

                        shopscene.pistolparches = 0;

                        // When shopscene.denis is 1, the "Pack_Objeck" preference is set to 1,
                        // which the shotgun step below requires; the token is already 0 from the
                        // line before.
                        if (shopscene.denis == 1)
                        {
                            PlayerPrefs.SetInt("Pack_Objeck", 1);
                            shopscene.pistolparches = 0;
                        }
                    }
                }

                else if (changeItem[5].enabled == true)
                {
                    // From the machine gun back to fists. Setting pistolparches to 1 is what lets
                    // the next click take the pistol branch above, and the pistol and AK-47 firing
                    // flags are cleared along with those reset at the top.
                    BTSoundObj();
                    print("lvl4_duns__else");
                    shopscene.pistolparches = 1;
                    fightingBT.enabled = true;
                    firingBT.enabled = false;

                    changeItem[0].enabled = true;
                    changeItem[1].enabled = false;
                    changeItem[5].enabled = false;
                    changeItem[4].enabled = false;
                    changeItem[2].enabled = false;
                    changeItem[3].enabled = false;

                    pistolOJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    ak47OJK.SetActive(false);
                    machineGunOJK.SetActive(false);
                    shotgunOJK.SetActive(false);

                    FireBullet.pistol_run_firing = 0;//pistol_stopfiring

                    FireBullet.ak47_run_firing = 0;//ak47_stopfiring
                }

                else if (changeItem[4].enabled == true)
                {
                    // From the shotgun to the machine gun, stored as "gun" 3; fightingBT is not
                    // touched because the shotgun step already hid it.
                    print("machinegukljdl");
                    changeItem[5].enabled = true;
                    changeItem[4].enabled = false;
                    changeItem[0].enabled = false;
                    changeItem[1].enabled = false;
                    changeItem[2].enabled = false;
                    changeItem[3].enabled = false;
                    print("machinegun");
                    PlayerPrefs.SetInt("gun", 3);

                    machineGunOJK.SetActive(true);


                    firingBT.enabled = true;

                    pistolOJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    ak47OJK.SetActive(false);
                    shotgunOJK.SetActive(false);
                }

                else if (PlayerPrefs.GetInt("Pack_Objeck") == 1)
                {
                    // Reached from fists with no token, or from the pistol, only when the
                    // "Pack_Objeck" preference is 1; the shotgun is stored as "gun" 4.
                    changeItem[4].enabled = true;//shotgun
                    changeItem[5].enabled = false;
                    changeItem[0].enabled = false;
                    changeItem[1].enabled = false;
                    changeItem[2].enabled = false;
                    changeItem[3].enabled = false;
                    print("shotgun");
                    PlayerPrefs.SetInt("gun", 4);
                    shotgunOJK.SetActive(true);
                    machineGunOJK.SetActive(false);
                    firingBT.enabled = true;
                    fightingBT.enabled = false;

                    pistolOJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    ak47OJK.SetActive(false);

                    machinegunchange = 1;
                }

                else
                {
                    // Without "Pack_Objeck", fists with no token and the pistol have no next step,
                    // so the selection stays as it is.
                    return;
                }

            }

            else if (p == 6 || p == 7 || p == 8 || p == 9 || p == 10 || p == 11 || p == 12 || p == 13 || p == 14 || p == 15)
            {
                // Levels 6 to 15 add the AK-47 after the pistol, gated by shopscene.ak47parches.
                // Example: fists with pistolparches 1 go to the pistol; with ak47parches 1 the
                // next click goes to the AK-47 and clears that flag; then, with "Pack_Objeck" at
                // 1, the shotgun, the machine gun and fists, where pistolparches is set to 1
                // again. This method never sets ak47parches to 1, so a later lap goes from the
                // pistol straight to the shotgun unless leftclick has set it.
                if (Hero.inCar_P_T == 1)
                {
                    return;
                }
                FireBullet.ak47_run_firing = 0;
                FireBullet.rpg_run_firing = 0;

                playerOBJ.GetComponent<Animation>().CrossFade("sam_idle");
                playerOBJ.GetComponent<Animation>()["sam_idle"].speed = 0.1f;

                // As on levels 3 to 5, a set pistolparches token takes this branch even when fists
                // are not shown.
                if (shopscene.pistolparches == 1)//pistol
                {

                    print("pistolparches");

                    if (changeItem[0].enabled == true)
                    {
                        changeItem[0].enabled = false;//fight
                        changeItem[1].enabled = true;//pistol

                        changeItem[2].enabled = false;//ak47
                        changeItem[3].enabled = false;//rpg

                        changeItem[5].enabled = false;
                        changeItem[4].enabled = false;

                        fightingBT.enabled = false;
                        firingBT.enabled = true;

                        pistolOJK.SetActive(true);
                        ak47OJK.SetActive(false);
                        rpgOJK.SetActive(false);
                        machineGunOJK.SetActive(false);
                        shotgunOJK.SetActive(false);

                        PlayerPrefs.SetInt("gun", 0);

                        GameObject loadToTalObject = GameObject.Find("ForSound");

                        BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                        loadToTal.gunloadPlay();

                        shopscene.pistolparches = 0;

                        // With shopscene.denis at 1, "Pack_Objeck" is set to 1 and ak47parches is
                        // cleared, so the next click from the pistol goes to the shotgun instead
                        // of the AK-47.
                        if (shopscene.denis == 1)
                        {
                            PlayerPrefs.SetInt("Pack_Objeck", 1);
                            shopscene.ak47parches = 0;
                        }
                    }
                }

                else if (shopscene.ak47parches == 1)//ak47
                {
                    // Taken whenever ak47parches is 1; only a shown pistol icon leads on to the
                    // AK-47, and any other icon ends the click here. rpgOJK is not switched,
                    // because the pistol step before it already turned it off.
                    print("ak47gun");
                    if (changeItem[1].enabled == true)
                    {
                        print("ak4dfgffffffffffffffffff7gun");
                        BTSoundObj();
                        changeItem[0].enabled = false;//fight
                        changeItem[1].enabled = false;//pistol
                        changeItem[2].enabled = true;//ak47
                        changeItem[3].enabled = false;//rpg
                        changeItem[4].enabled = false;//shotgun
                        changeItem[5].enabled = false;

                        fightingBT.enabled = false;
                        firingBT.enabled = true;

                        pistolOJK.SetActive(false);
                        ak47OJK.SetActive(true);
                        machineGunOJK.SetActive(false);
                        shotgunOJK.SetActive(false);

                        FireBullet.pistol_run_firing = 0;//pistol_stopfiring
                        FireBullet.ak47_run_firing = 0;//ak47_stopfiring

                        PlayerPrefs.SetInt("gun", 1);//1=>ak47 
                        shopscene.ak47parches = 0;

                        // With denis at 1, "Pack_Objeck" is also set to 1; ak47parches is already
                        // 0 from the line before.
                        if (shopscene.denis == 1)
                        {
                            PlayerPrefs.SetInt("Pack_Objeck", 1);
                            shopscene.ak47parches = 0;
                        }
                    }
                }

                else if (changeItem[5].enabled == true)
                {
                    // From the machine gun back to fists with no sound; pistolparches is set to 1
                    // so the next click takes the pistol branch.
                    changeItem[0].enabled = true;//fight
                    changeItem[1].enabled = false;//pistol

                    changeItem[2].enabled = false;//ak47
                    changeItem[3].enabled = false;//rpg

                    changeItem[4].enabled = false;//shotgun
                    changeItem[5].enabled = false;

                    fightingBT.enabled = true;
                    firingBT.enabled = false;

                    pistolOJK.SetActive(false);
                    ak47OJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    machineGunOJK.SetActive(false);
                    shotgunOJK.SetActive(false);

                    FireBullet.pistol_run_firing = 0;//pistol_stopfiring
                    shopscene.pistolparches = 1;//enable pistolparches  


                }

                else if (changeItem[4].enabled == true)
                {
                    // Shotgun to machine gun, as on levels 3 to 5.
                    print("machinegukljdl");
                    changeItem[5].enabled = true;
                    changeItem[4].enabled = false;
                    changeItem[0].enabled = false;
                    changeItem[1].enabled = false;
                    changeItem[2].enabled = false;
                    changeItem[3].enabled = false;
                    print("machinegun");
                    PlayerPrefs.SetInt("gun", 3);

                    machineGunOJK.SetActive(true);


                    firingBT.enabled = true;

                    pistolOJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    ak47OJK.SetActive(false);
                    shotgunOJK.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Pack_Objeck") == 1)
                {
                    // Shotgun step, needing "Pack_Objeck" at 1; unlike levels 3 to 5 there is no
                    // final return, so with the preference unset the click simply ends after the
                    // resets.
                    changeItem[4].enabled = true;//shotgun
                    changeItem[5].enabled = false;
                    changeItem[0].enabled = false;
                    changeItem[1].enabled = false;
                    changeItem[2].enabled = false;
                    changeItem[3].enabled = false;
                    print("shotgun");
                    PlayerPrefs.SetInt("gun", 4);
                    shotgunOJK.SetActive(true);
                    machineGunOJK.SetActive(false);
                    firingBT.enabled = true;
                    fightingBT.enabled = false;

                    pistolOJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    ak47OJK.SetActive(false);

                    machinegunchange = 1;
                }
            }

            else if (p == 16 || p == 17 || p == 18 || p == 19 || p == 20 || p == 21 || p == 22 || p == 23 || p == 24 || p == 25)
            {
                // Levels 16 to 25 use no tokens: icons step strictly 0, 1, 2, 3, 4, 5 and back to
                // 0, that is fists, pistol, AK-47, RPG, shotgun, machine gun, fists. Example: with
                // icon 2 shown, a click turns on icon 3, activates rpgOJK and stores "gun" 2;
                // because the chain is else-if, the test for icon 3 further down is not reached in
                // the same click.
                if (Hero.inCar_P_T == 1)
                {
                    return;
                }
                FireBullet.ak47_run_firing = 0;
                FireBullet.rpg_run_firing = 0;

                playerOBJ.GetComponent<Animation>().CrossFade("sam_idle");
                playerOBJ.GetComponent<Animation>()["sam_idle"].speed = 0.1f;

                // Fists to pistol, with the reload sound and the pistol firing flag cleared.
                if (changeItem[0].enabled == true)
                {
                    changeItem[0].enabled = false;//fight
                    changeItem[1].enabled = true;//pistol
                    changeItem[2].enabled = false;//ak47                                            
                    changeItem[3].enabled = false;//rpg
                    changeItem[4].enabled = false;//shotgun
                    changeItem[5].enabled = false;

                    fightingBT.enabled = false;
                    firingBT.enabled = true;

                    pistolOJK.SetActive(true);
                    ak47OJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    machineGunOJK.SetActive(false);
                    shotgunOJK.SetActive(false);

                    PlayerPrefs.SetInt("gun", 0);


                    GameObject loadToTalObject = GameObject.Find("ForSound");

                    BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                    loadToTal.gunloadPlay();

                    FireBullet.pistol_run_firing = 0;//pistol_stopfiring


                    // With denis at 1, "Pack_Objeck" is set and ak47parches cleared; the steps of
                    // this level range read neither of them.
                    if (shopscene.denis == 1)
                    {
                        PlayerPrefs.SetInt("Pack_Objeck", 1);
                        shopscene.ak47parches = 0;
                    }

                }

                else if (changeItem[1].enabled == true)
                {
                    // Pistol to AK-47 plays both the click sound and the reload sound; rpgOJK is
                    // left alone because the pistol step switched it off.
                    BTSoundObj();
                    changeItem[0].enabled = false;//fight
                    changeItem[1].enabled = false;//pistol
                    changeItem[2].enabled = true;//ak47
                    changeItem[3].enabled = false;//rpg
                    changeItem[4].enabled = false;//shotgun
                    changeItem[5].enabled = false;

                    fightingBT.enabled = false;
                    firingBT.enabled = true;

                    pistolOJK.SetActive(false);
                    ak47OJK.SetActive(true);
                    machineGunOJK.SetActive(false);
                    shotgunOJK.SetActive(false);

                    FireBullet.pistol_run_firing = 0;//pistol_stopfiring                                     
                    FireBullet.ak47_run_firing = 0;//ak47_stopfiring

                    PlayerPrefs.SetInt("gun", 1);//1=>ak47

                    GameObject loadToTalObject = GameObject.Find("ForSound");

                    BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                    loadToTal.gunloadPlay();
                }

                else if (changeItem[2].enabled == true)
                {
                    // AK-47 to RPG, clearing the RPG firing flag and storing "gun" 2.
                    changeItem[0].enabled = false;//fight
                    changeItem[1].enabled = false;//pistol
                    changeItem[2].enabled = false;//ak47
                    changeItem[3].enabled = true;//rpg
                    changeItem[4].enabled = false;//shotgun
                    changeItem[5].enabled = false;

                    fightingBT.enabled = false;
                    firingBT.enabled = true;

                    pistolOJK.SetActive(false);
                    ak47OJK.SetActive(false);
                    rpgOJK.SetActive(true);
                    machineGunOJK.SetActive(false);
                    shotgunOJK.SetActive(false);

                    FireBullet.rpg_run_firing = 0;//rpg_stopfiring

                    PlayerPrefs.SetInt("gun", 2);


                    GameObject loadToTalObject = GameObject.Find("ForSound");

                    BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                    loadToTal.gunloadPlay();
                }

                else if (changeItem[3].enabled == true)
                {

                    // RPG to shotgun, stored as "gun" 4, with the reload sound.
                    changeItem[0].enabled = false;//fight
                    changeItem[1].enabled = false;//pistol
                    changeItem[2].enabled = false;//ak47                                            
                    changeItem[3].enabled = false;//rpg
                    changeItem[4].enabled = true;//shotgun
                    changeItem[5].enabled = false;
                    PlayerPrefs.SetInt("gun", 4);

                    fightingBT.enabled = false;
                    firingBT.enabled = true;

                    pistolOJK.SetActive(false);
                    ak47OJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    machineGunOJK.SetActive(false);
                    shotgunOJK.SetActive(true);


                    GameObject loadToTalObject = GameObject.Find("ForSound");

                    BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                    loadToTal.gunloadPlay();
                }

                else if (changeItem[4].enabled == true)
                {
                    // Shotgun to machine gun, stored as "gun" 3.
                    print("machinegukljdl");
                    changeItem[5].enabled = true;
                    changeItem[4].enabled = false;
                    changeItem[0].enabled = false;
                    changeItem[1].enabled = false;
                    changeItem[2].enabled = false;
                    changeItem[3].enabled = false;
                    print("machinegun");
                    PlayerPrefs.SetInt("gun", 3);

                    machineGunOJK.SetActive(true);


                    firingBT.enabled = true;
                    fightingBT.enabled = false;

                    pistolOJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    ak47OJK.SetActive(false);
                    shotgunOJK.SetActive(false);


                    GameObject loadToTalObject = GameObject.Find("ForSound");

                    BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                    loadToTal.gunloadPlay();
                }

                else if (changeItem[5].enabled == true)
                {
                    // Machine gun back to fists with no sound; "gun" keeps the machine gun's 3
                    // until the next weapon step writes it.
                    changeItem[4].enabled = false;
                    changeItem[5].enabled = false;
                    changeItem[0].enabled = true;
                    changeItem[1].enabled = false;
                    changeItem[2].enabled = false;
                    changeItem[3].enabled = false;
                    print("shotgun");
                    shotgunOJK.SetActive(false);
                    machineGunOJK.SetActive(false);
                    firingBT.enabled = false;
                    fightingBT.enabled = true;

                    pistolOJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    ak47OJK.SetActive(false);

                    machinegunchange = 1;
                }
            }

    } 

    /// <summary>
    /// Steps the selection the other way, with its own level ranges: 1, 2, 3 to 5, 6 alone, 7 to
    /// 15, and 16 to 25; other values do nothing. Each range starts with the same Hero.inCar_P_T
    /// check, flag resets and idle animation as rightclick, and uses an else-if chain so that one
    /// click makes one step.
    /// </summary>
    public void leftclick()
    {
        int p = 0;
        p = PlayerPrefs.GetInt("GRAND_LEVEL");
        if(p==1)
        {
            if (Hero.inCar_P_T == 1)
            {
                return;
            }
            FireBullet.ak47_run_firing=0;
            FireBullet.rpg_run_firing=0;
            
            playerOBJ.GetComponent<Animation>().CrossFade("sam_idle");
            playerOBJ.GetComponent<Animation>()["sam_idle"].speed = 0.1f;

            // As in rightclick, levels 1 and 2 only keep the fist state; here the pistol icon is
            // also turned off and the pistol firing flag cleared, but "gun" is not written.
            if (changeItem[0].enabled == true)
            {

                changeItem[0].enabled = true;//fight
                changeItem[1].enabled = false;//pistol
                fightingBT.enabled = true;
                firingBT.enabled = false;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(false);
                rpgOJK.SetActive(false);
                FireBullet.pistol_run_firing=0;
            }
        }

        else if(p==2)
        {
            // Level 2 follows the same rules as level 1.
            if (Hero.inCar_P_T == 1)
            {
                return;
            }
            FireBullet.ak47_run_firing=0;
            FireBullet.rpg_run_firing=0;
            
            playerOBJ.GetComponent<Animation>().CrossFade("sam_idle");
            playerOBJ.GetComponent<Animation>()["sam_idle"].speed = 0.1f;

            if (changeItem[0].enabled == true)
            {

                changeItem[0].enabled = true;//fight
                changeItem[1].enabled = false;//pistol
                fightingBT.enabled = true;
                firingBT.enabled = false;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(false);
                rpgOJK.SetActive(false);
                FireBullet.pistol_run_firing=0;
            }
        }

        else if(p==3 || p==4 || p==5)
        {
            // Levels 3 to 5 step back: machine gun to shotgun, shotgun to pistol, pistol to fists,
            // and from fists to the pistol only while pistolparches is 1. Example: with the pistol
            // shown, one click shows fists and sets pistolparches to 1; the next click returns to
            // the pistol and clears it. With pistolparches at 0 and fists shown, no branch acts.
            if (Hero.inCar_P_T == 1)
            {
                return;
            }
            FireBullet.ak47_run_firing=0;
            FireBullet.rpg_run_firing=0;
            
            playerOBJ.GetComponent<Animation>().CrossFade("sam_idle");
            playerOBJ.GetComponent<Animation>()["sam_idle"].speed = 0.1f;


            // A set token wins here too, so with pistolparches at 1 and a gun icon shown, nothing
            // else happens.
            if (shopscene.pistolparches == 1)
            {

                if (changeItem[0].enabled == true)
                {
                    print("pistolenbale");
                   
                    // When shopscene.denis is 1, fists jump straight to the machine gun instead of
                    // the pistol, setting "Pack_Objeck" and clearing the token first.
                    if (shopscene.denis == 1)
                    {
                       print("pistolenbaledgfg");
                    PlayerPrefs.SetInt("Pack_Objeck", 1);
                    shopscene.pistolparches = 0;
                     print("machinegukljdl");
                    changeItem[5].enabled = true;
                    changeItem[4].enabled = false;
                    changeItem[0].enabled = false;
                    changeItem[1].enabled = false;
                    changeItem[2].enabled = false;
                    changeItem[3].enabled = false;
                    print("machinegun");
                    PlayerPrefs.SetInt("gun", 3);
                    machineGunOJK.SetActive(true);
                    firingBT.enabled = true;
                    fightingBT.enabled = false;
                    pistolOJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    ak47OJK.SetActive(false);
                    shotgunOJK.SetActive(false);
                    }

                    else
                    {
                        // Without denis, fists go to the pistol with the reload sound and the
                        // token cleared.
                        print("pistolenbalstrrrrrrrrrrrrrrrrrrrre");
                        changeItem[0].enabled = false;//fight
                    changeItem[1].enabled = true;//pistol
                    changeItem[2].enabled = false;//ak47                                            
                    changeItem[3].enabled = false;//rpg
                    changeItem[4].enabled = false;//shotgun
                    changeItem[5].enabled = false;

                    fightingBT.enabled = false;
                    firingBT.enabled = true;

                    pistolOJK.SetActive(true);
                    ak47OJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    machineGunOJK.SetActive(false);
                    shotgunOJK.SetActive(false);

                    PlayerPrefs.SetInt("gun", 0);


                    GameObject loadToTalObject = GameObject.Find("ForSound");

                    BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                    loadToTal.gunloadPlay();

                    shopscene.pistolparches = 0;

                    }

                   
                }
            }

            else if (changeItem[1].enabled == true)
            {
                // Pistol back to fists: click sound, firing flags cleared, and pistolparches set
                // so the next leftclick returns to the pistol. Only icons 0 and 1 change, since
                // the pistol icon was the one shown.
                print("pistolenbagjhjjle");
                changeItem[0].enabled = true;//fight
                changeItem[1].enabled = false;//pistol
                fightingBT.enabled = true;
                firingBT.enabled = false;

                pistolOJK.SetActive(false);
                FireBullet.pistol_run_firing=0;
                FireBullet.ak47_run_firing=0;
                BTSoundObj();

                shopscene.pistolparches = 1;//enable pistolparches                    
            }

            else if (changeItem[4].enabled == true)
            {
                // Shotgun back to the pistol; clearing pistolparches means the next click from the
                // pistol reaches the pistol-to-fists step instead of stopping at the token branch.
                changeItem[0].enabled = false;//fight
                changeItem[1].enabled = true;//pistol
                changeItem[2].enabled = false;//ak47                                          
                changeItem[3].enabled = false;//rpg
                changeItem[4].enabled = false;//shotgun
                changeItem[5].enabled = false;

                fightingBT.enabled = false;
                firingBT.enabled=true;

                pistolOJK.SetActive(true);
                ak47OJK.SetActive(false);
                rpgOJK.SetActive(false);
                machineGunOJK.SetActive(false);
                shotgunOJK.SetActive(false);

                PlayerPrefs.SetInt("gun", 0);


                GameObject loadToTalObject = GameObject.Find("ForSound");

                BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                loadToTal.gunloadPlay();

                shopscene.pistolparches = 0;               
            }

            else if (changeItem[5].enabled == true)
            {
                // Machine gun back to the shotgun; fightingBT stays hidden from the machine gun
                // step, and machinegunchange is set to 1.
                changeItem[4].enabled = true;//shotgun
                changeItem[5].enabled = false;//machine
                changeItem[0].enabled = false;//fight
                changeItem[1].enabled = false;//pistol
                changeItem[2].enabled = false;//ak47                                          
                changeItem[3].enabled = false;//rpg
                print("shotgu1256n");
                PlayerPrefs.SetInt("gun", 4);
                shotgunOJK.SetActive(true);
                machineGunOJK.SetActive(false);
                firingBT.enabled = true;

                pistolOJK.SetActive(false);
                rpgOJK.SetActive(false);
                ak47OJK.SetActive(false);

                machinegunchange = 1;
            }
        }

        else if(p==6)
        {
            // Level 6 alone: fists go to the AK-47 while ak47parches is 1, the pistol goes to
            // fists, the shotgun goes to the AK-47, and the AK-47 goes to the pistol while
            // pistolparches is 1. Otherwise, with "Pack_Objeck" at 1, the machine gun is selected.
            if (Hero.inCar_P_T == 1)
            {
                return;
            }
            FireBullet.ak47_run_firing=0;
            FireBullet.rpg_run_firing=0;
            
            playerOBJ.GetComponent<Animation>().CrossFade("sam_idle");
            playerOBJ.GetComponent<Animation>()["sam_idle"].speed = 0.1f;
            
            // While ak47parches is 1 this branch is taken whatever icon is shown, and only the
            // fist icon leads anywhere; for example, a shown pistol with ak47parches at 1 is left
            // as it is.
            if (shopscene.ak47parches == 1)//ak47             
            {
                print("pistolparches");
                if (changeItem[0].enabled == true)
                {
                    print("pistolparches");
                    changeItem[0].enabled = false;//fight
                    changeItem[1].enabled = false;//pistol
                    changeItem[2].enabled = true;//ak47                                            
                    changeItem[3].enabled = false;//rpg
                    changeItem[4].enabled = false;//shotgun
                    changeItem[5].enabled = false;

                    fightingBT.enabled = false;
                    firingBT.enabled = true;

                    pistolOJK.SetActive(false);
                    ak47OJK.SetActive(true);
                    rpgOJK.SetActive(false);
                    machineGunOJK.SetActive(false);
                    shotgunOJK.SetActive(false);

                    PlayerPrefs.SetInt("gun", 1);//1=>ak47 



                    GameObject loadToTalObject = GameObject.Find("ForSound");

                    BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                    loadToTal.gunloadPlay();

                    shopscene.ak47parches = 0;
                    
                }                
            }

            else if (changeItem[1].enabled == true)
            {
                // Pistol back to fists with the click sound; pistolparches is cleared and
                // ak47parches set, so the next click from fists goes to the AK-47.
                print("pistolparches");
                changeItem[0].enabled = true;//fight
                changeItem[1].enabled = false;//pistol
                changeItem[2].enabled = false;//ak47
                fightingBT.enabled = true;
                firingBT.enabled = false;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(false);
                FireBullet.pistol_run_firing=0;
                FireBullet.ak47_run_firing=0;
                BTSoundObj();
                shopscene.pistolparches = 0;
                shopscene.ak47parches = 1;
            }

            
            else if (changeItem[4].enabled == true)
            {
                // Shotgun to AK-47 with the reload sound, clearing ak47parches.
                print("pistolparches");
                changeItem[0].enabled = false;//fight
                changeItem[1].enabled = false;//pistol
                changeItem[2].enabled = true;//ak47
                changeItem[3].enabled = false;//rpg
                changeItem[4].enabled = false;//shotgun
                changeItem[5].enabled = false;

                fightingBT.enabled = false;
                firingBT.enabled = true;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(true);
                rpgOJK.SetActive(false);
                machineGunOJK.SetActive(false);
                shotgunOJK.SetActive(false);

                PlayerPrefs.SetInt("gun", 1);//1=>ak47
                
                GameObject loadToTalObject = GameObject.Find("ForSound");

                BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                loadToTal.gunloadPlay();

                shopscene.ak47parches = 0;
            }

            else if (shopscene.pistolparches == 1)
            {
                // Reached only with ak47parches at 0; a shown AK-47 goes to the pistol and the two
                // tokens swap, leaving ak47parches at 1 and pistolparches at 0.
                print("pistolparches");
                if (changeItem[2].enabled == true)
                {
                    print("pistolparches");
                    changeItem[0].enabled = false;//fight
                    changeItem[1].enabled = true;//pistol
                    changeItem[2].enabled = false;//ak47                                            
                    changeItem[3].enabled = false;//rpg
                    changeItem[4].enabled = false;//shotgun
                    changeItem[5].enabled = false;

                    fightingBT.enabled = false;
                    firingBT.enabled = true;

                    pistolOJK.SetActive(true);
                    ak47OJK.SetActive(false);
                    rpgOJK.SetActive(false);
                    shotgunOJK.SetActive(false);
                    machineGunOJK.SetActive(false);

                    FireBullet.pistol_run_firing = 0;//pistol_stopfiring  

                    PlayerPrefs.SetInt("gun", 0);

                    GameObject loadToTalObject = GameObject.Find("ForSound");

                    BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                    loadToTal.gunloadPlay();

                    shopscene.ak47parches = 1;

                    shopscene.pistolparches = 0;
                    
                }                
            }

            else if (PlayerPrefs.GetInt("Pack_Objeck") == 1)
            {
                // Fallback when none of the tests above matched, for example fists shown with both
                // tokens at 0: with "Pack_Objeck" at 1 it selects the machine gun whatever icon is
                // shown.
                print("pistolparches");
                changeItem[0].enabled = false;//fight
                changeItem[1].enabled = false;//pistol
                changeItem[2].enabled = false;//ak47                                            
                changeItem[3].enabled = false;//rpg
                changeItem[4].enabled = false;//shotgun
                changeItem[5].enabled = true;
                
                fightingBT.enabled = false;
                firingBT.enabled = true;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(false);
                rpgOJK.SetActive(false);
                machineGunOJK.SetActive(true);
                shotgunOJK.SetActive(false);

                PlayerPrefs.SetInt("gun", 3);



                GameObject loadToTalObject = GameObject.Find("ForSound");

                BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                loadToTal.gunloadPlay();

                shopscene.pistolparches = 0;
            }

            
        }    

         else if(p==7 || p==8 || p==9 || p==10 || p==11 || p==12 || p==13 || p==14 || p==15)
        {
            // Levels 7 to 15 cycle only fists, AK-47 and pistol: fists to AK-47, AK-47 to pistol,
            // pistol to fists. With any other icon shown, the click only resets flags and the
            // animation, and no tokens are read.
            if (Hero.inCar_P_T == 1)
            {
                return;
            }
            FireBullet.ak47_run_firing=0;
            FireBullet.rpg_run_firing=0;
            
            playerOBJ.GetComponent<Animation>().CrossFade("sam_idle");
            playerOBJ.GetComponent<Animation>()["sam_idle"].speed = 0.1f;
                        

            if (changeItem[0].enabled == true)
            {

                // Fists to AK-47 with the reload sound; the machine gun and shotgun objects are
                // not touched here.
                changeItem[0].enabled = false;//fight
                changeItem[1].enabled = false;//pistol
                changeItem[2].enabled = true;//ak47                                            
                changeItem[3].enabled = false;//rpg
                changeItem[4].enabled = false;//shotgun
                changeItem[5].enabled = false;

                fightingBT.enabled = false;
                firingBT.enabled = true;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(true);
                rpgOJK.SetActive(false);

                PlayerPrefs.SetInt("gun", 1);//1=>ak47

                GameObject loadToTalObject = GameObject.Find("ForSound");

                BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                loadToTal.gunloadPlay();
            }

            else if(changeItem[1].enabled==true)
            {
                // Pistol back to fists with the click sound, clearing the pistol and AK-47 firing
                // flags.
                changeItem[0].enabled=true;//fight
                changeItem[1].enabled=false;//pistol
                changeItem[2].enabled=false;
                fightingBT.enabled = true;
                firingBT.enabled = false;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(false);
                FireBullet.pistol_run_firing=0;
                FireBullet.ak47_run_firing=0;
                BTSoundObj();
            }

            else if(PlayerPrefs.GetInt("gun")==1 && changeItem[2].enabled==true)
            {
                // This step also requires the stored "gun" to be 1, which the fists-to-AK-47 step
                // writes; if the stored value differs while the AK-47 icon is shown, the click
                // does nothing here.
                changeItem[0].enabled=false;
                changeItem[1].enabled=true;
                changeItem[2].enabled=false;
                fightingBT.enabled=false;
                firingBT.enabled=true;

                pistolOJK.SetActive(true);
                ak47OJK.SetActive(false);
                rpgOJK.SetActive(false);
				FireBullet.pistol_run_firing=0;

                PlayerPrefs.SetInt("gun",0);

                GameObject loadToTalObject = GameObject.Find("ForSound");

                BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                loadToTal.gunloadPlay();
            }
             
        } 

        else if(p==16 || p==17 || p==18 || p==19 || p==20 || p==21 || p==22 || p==23 || p==24 || p==25)
        {
            // Levels 16 to 25 run rightclick's cycle backwards: icon 0 to 5 to 4 to 3 to 2 to 1
            // and back to 0, that is fists, machine gun, shotgun, RPG, AK-47, pistol, fists.
            // Example: with the shotgun (icon 4) shown, a click selects the RPG and stores "gun"
            // 2.
            if (Hero.inCar_P_T == 1)
            {
                return;
            }
            FireBullet.ak47_run_firing = 0;
            FireBullet.rpg_run_firing = 0;
            
            playerOBJ.GetComponent<Animation>().CrossFade("sam_idle");
            playerOBJ.GetComponent<Animation>()["sam_idle"].speed = 0.1f;

            if (changeItem[0].enabled == true)
            {
                // Fists to machine gun, stored as "gun" 3, with the reload sound.
                changeItem[0].enabled = false;
                changeItem[1].enabled = false;
                changeItem[2].enabled = false;                
                changeItem[3].enabled = false;
                changeItem[4].enabled = false;
                changeItem[5].enabled = true;

                fightingBT.enabled = false;
                firingBT.enabled = true;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(false);
                rpgOJK.SetActive(false);
                machineGunOJK.SetActive(true);
                shotgunOJK.SetActive(false);

                PlayerPrefs.SetInt("gun", 3);
                FireBullet.rpg_run_firing=0;

                GameObject loadToTalObject = GameObject.Find("ForSound");

                BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                loadToTal.gunloadPlay();
            }

            else if (changeItem[5].enabled == true)
            {
                // Machine gun to shotgun, stored as "gun" 4, clearing the pistol and AK-47 firing
                // flags.
                changeItem[0].enabled = false;
                changeItem[1].enabled = false;
                changeItem[2].enabled = false;                
                changeItem[3].enabled = false;
                changeItem[4].enabled = true;
                changeItem[5].enabled = false;

                fightingBT.enabled = false;
                firingBT.enabled = true;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(false);
                rpgOJK.SetActive(false);
                machineGunOJK.SetActive(false);
                shotgunOJK.SetActive(true);

				FireBullet.pistol_run_firing=0;
				FireBullet.ak47_run_firing=0;

                PlayerPrefs.SetInt("gun", 4);

                GameObject loadToTalObject = GameObject.Find("ForSound");

                BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                loadToTal.gunloadPlay();
            }

            else if (changeItem[4].enabled == true)
            {
                // Shotgun to RPG, stored as "gun" 2, clearing the pistol firing flag.
                changeItem[0].enabled = false;
                changeItem[1].enabled = false;
                changeItem[2].enabled = false;                
                changeItem[3].enabled = true;
                changeItem[4].enabled = false;
                changeItem[5].enabled = false;
                fightingBT.enabled = false;
                firingBT.enabled = true;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(false);
                rpgOJK.SetActive(true);
                machineGunOJK.SetActive(false);
                shotgunOJK.SetActive(false);

				FireBullet.pistol_run_firing=0;

                PlayerPrefs.SetInt("gun", 2);

                GameObject loadToTalObject = GameObject.Find("ForSound");

                BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                loadToTal.gunloadPlay();
            }

            else if (changeItem[3].enabled == true)
            {
                // RPG to AK-47, stored as "gun" 1.
                changeItem[0].enabled = false;
                changeItem[1].enabled = false;
                changeItem[2].enabled = true;                
                changeItem[3].enabled = false;
                changeItem[4].enabled = false;
                changeItem[5].enabled = false;
                fightingBT.enabled = false;
                firingBT.enabled = true;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(true);
                rpgOJK.SetActive(false);
                machineGunOJK.SetActive(false);
                shotgunOJK.SetActive(false);

				FireBullet.ak47_run_firing=0;

                PlayerPrefs.SetInt("gun", 1);

                GameObject loadToTalObject = GameObject.Find("ForSound");

                BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                loadToTal.gunloadPlay();
            }

            else if (changeItem[2].enabled == true)
            {
                // AK-47 to pistol, stored as "gun" 0.
                changeItem[0].enabled = false;
                changeItem[1].enabled = true;
                changeItem[2].enabled = false;                
                changeItem[3].enabled = false;
                changeItem[4].enabled = false;
                changeItem[5].enabled = false;
                fightingBT.enabled = false;
                firingBT.enabled = true;

                pistolOJK.SetActive(true);
                ak47OJK.SetActive(false);
                rpgOJK.SetActive(false);
                machineGunOJK.SetActive(false);
                shotgunOJK.SetActive(false);

				FireBullet.ak47_run_firing=0;

                PlayerPrefs.SetInt("gun", 0);

                GameObject loadToTalObject = GameObject.Find("ForSound");

                BGSound loadToTal = loadToTalObject.GetComponent<BGSound>();

                loadToTal.gunloadPlay();
            }

            else if (changeItem[1].enabled == true)
            {
                // Pistol back to fists with the click sound; "gun" keeps the pistol's 0.
                changeItem[0].enabled = true;
                changeItem[1].enabled = false;
                changeItem[2].enabled = false;                
                changeItem[3].enabled = false;
                changeItem[4].enabled = false;
                changeItem[5].enabled = false;
                fightingBT.enabled = true;
                firingBT.enabled = false;

                pistolOJK.SetActive(false);
                ak47OJK.SetActive(false);
                rpgOJK.SetActive(false);
                machineGunOJK.SetActive(false);
                shotgunOJK.SetActive(false);

				FireBullet.ak47_run_firing=0;
                BTSoundObj();
            }                      
            
        }

    }

     /// <summary>
     /// Reloads the "main" scene. timeScale is global and survives the load, so it is set back to 1
     /// first, which matters when this is pressed from the pause menu; unlike HomeBT, the siren is
     /// not stopped here.
     /// </summary>
     public void restartBT()
    {
        BTSoundObj();
        Time.timeScale = 1;

        Application.LoadLevel("main");      
    }
   

}
