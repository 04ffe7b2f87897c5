/*
 * Keeps one audio object alive across scene loads and gives play and stop calls for every game
 * sound, reached through the static Instance. Each gated call reads PlayerPrefs at the moment it
 * is made, so a changed setting applies to the next call with no restart. A four-source car engine
 * runs only between StartCarEngineSound and StopCarEngineSound. While it runs, Update reshapes
 * pitch and volume each frame from CurentSpeed, MAXSPEED and IsACCELARATING, public values that
 * nothing in this class writes.
 */
using UnityEngine;

/// <summary>
/// One persistent sound hub. Effects play only when "gang_Sound" is 1, and music only when
/// "gang_Music" is 1. The Stop methods ignore these settings.
/// </summary>
public class BGSound : MonoBehaviour {

    public AudioSource BackGroundSound;
    /// <summary>
    /// Level music tracks; PlayareaPlay1 and Playarea1Stop index 0 to 2 directly, so the array
    /// needs at least three entries.
    /// </summary>
    public AudioSource[] PlayAreaSound;

    public AudioSource BTSound;

    /// <summary>
    /// Candidate hit sounds; ManHitPlay picks one at random, so the array must hold at least one
    /// source.
    /// </summary>
    public AudioSource[] ManHit;

    /// <summary>
    /// Candidate punch sounds; PunchPlay picks one at random, so the array must hold at least one
    /// source.
    /// </summary>
    public AudioSource[] punch;
    
    public AudioSource GirlHit;
    public AudioSource PistolSound;
    public AudioSource AK47Sound;
    public AudioSource RPGsound;

    public AudioSource machinegunSound;
    public AudioSource shotgunSound;

    public AudioSource weldone;
    public AudioSource policeCarsiner;
    

    public AudioSource kick;

    public AudioSource gunload;

    public AudioSource checkPoint_sound;
    public AudioSource FinishPOINTLvl_sound;

    public AudioSource car_hornSound;

    public AudioSource heli_engine;
    public AudioSource heli_bullet;
    public AudioSource heli_blast;


    public AudioSource tank_engine;
    public AudioSource tank_fire;

    public AudioSource BikeEngine;
    public AudioSource CarEngineSound;
    public AudioSource caraccdentsound;

    public AudioSource carskidsound;

    private bool liver = false;
    /// <summary>
    /// The four engine layers: Update crossfades each Acc source against its Dicc partner, the High
    /// pair over pitch and volume, the Low pair only while accelerating.
    /// </summary>
    public AudioSource HighAcc;
    public AudioSource LowAcc;
    public AudioSource HighDicc;
    public AudioSource LowDicc;
    /// <summary>
    /// Set only by StartCarEngineSound and StopCarEngineSound; Update touches the engine layers
    /// only while it is true.
    /// </summary>
    private bool EngineSoundOnOff = false;
    /// <summary>
    /// Read every frame by Update while the engine runs.
    /// </summary>
    public float CurentSpeed;
    /// <summary>
    /// Top speed used for scaling; Update divides it by 5 in integer arithmetic, so 270 gives 54
    /// and 272 also gives 54.
    /// </summary>
    public int MAXSPEED = 270;
    public bool IsACCELARATING;

    /// <summary>
    /// Set by the first BGSound to wake and null until then, so a caller reaching Instance earlier
    /// gets null.
    /// </summary>
    private static BGSound instance = null;
	public static BGSound Instance
    {
        get { return instance; }
    }
    // Use this for initialization
    void Awake()
    {
		// A second copy, such as one placed in a scene loaded later, destroys its whole GameObject
		// and returns before DontDestroyOnLoad, leaving the first instance in charge.
		if (instance != null && instance != this)
        {
			Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
		DontDestroyOnLoad(this.gameObject);

    }


    void Start()
    {
        // Engine layers start with no Doppler shift; StartCarEngineSound switches it on only while
        // they play.
        HighAcc.minDistance = 5f;
        LowAcc.minDistance = 5f;
        HighDicc.minDistance = 5f;
        LowDicc.minDistance = 5f;

        HighAcc.dopplerLevel = 0f;
        LowAcc.dopplerLevel = 0f;
        HighDicc.dopplerLevel = 0f;
        LowDicc.dopplerLevel = 0f;
        


    }
    void Update()
    {

        if (EngineSoundOnOff == true)
        {
            // Worked example with MAXSPEED 270 and CurentSpeed 27: Low pitch is 27/270*5 = 0.5 and
            // High pitch 0.1; HighAcc volume is 27/54 = 0.5 and HighDicc 1 - 0.5 = 0.5.
            LowAcc.pitch = CurentSpeed / MAXSPEED * 5;
            LowDicc.pitch = CurentSpeed / MAXSPEED * 5;

            HighAcc.pitch = CurentSpeed / MAXSPEED;
            HighDicc.pitch = CurentSpeed / MAXSPEED;

			// HighAcc rises and HighDicc falls as speed climbs to MAXSPEED/5, so the pair
			// crossfades over the bottom fifth of the speed range.
			HighAcc.volume = CurentSpeed / (MAXSPEED/5);
			HighDicc.volume = 1-(CurentSpeed / (MAXSPEED/5));

            if (IsACCELARATING == true)
            {
				// Low volumes follow speed only up to MAXSPEED/5; above it they keep the last
				// values set here.
				if (CurentSpeed <= MAXSPEED/5)
                {
					LowAcc.volume = CurentSpeed / (MAXSPEED/5);
					LowDicc.volume = 1-(CurentSpeed / (MAXSPEED/5));
                }
            }
            else 
			{
				// Releasing the throttle silences both Low layers at once, leaving only the High
				// pair.
				LowAcc.volume = 0;
				LowDicc.volume = 0;
            }

        }
    }

    public void StartCarEngineSound()
    {
		// With sound off nothing starts and the flag stays false, so Update leaves the engine
		// layers alone.
		if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            HighAcc.dopplerLevel = 1f;
            LowAcc.dopplerLevel = 1f;
            HighDicc.dopplerLevel = 1f;
            LowDicc.dopplerLevel = 1f;
			HighAcc.Play();
            LowAcc.Play();
            HighDicc.Play();
            LowDicc.Play();
            EngineSoundOnOff = true;
        }
    }
     
    public void StopCarEngineSound()
    {
		// This acts only while the engine sound runs, whatever the sound setting is now.
		if (EngineSoundOnOff == true)
        {
            // Restores the zero Doppler level set in Start before stopping.
            HighAcc.dopplerLevel = 0f;
            LowAcc.dopplerLevel = 0f;
            HighDicc.dopplerLevel = 0f;
            LowDicc.dopplerLevel = 0f;
            HighAcc.Stop();
            LowAcc.Stop();
            HighDicc.Stop();
            LowDicc.Stop();
            EngineSoundOnOff = false;
        }
    }
    public void BTEffect()
    {
		if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            BTSound.Play();
        }
    }
    public void ManHitPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            // Integer Random.Range excludes its upper bound, so with three sources rand is 0, 1 or
            // 2; if the picked source is already sounding, the call does nothing rather than
            // restarting it.
            int rand = Random.Range(0, ManHit.Length);
            if (!ManHit[rand].isPlaying)
                ManHit[rand].Play();
        }
    }
    public void ManHitStop()
    {
        // ManHitPlay picks a random source, so every hit source is stopped.
        foreach (AudioSource hit in ManHit)
            hit.Stop();
    }

    public void carAccsidentPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            caraccdentsound.Play();
        }
    }
    /// <summary>
    /// Stop calls skip the setting check, so they still silence a clip if sound was switched off
    /// while it played.
    /// </summary>
    public void carAccsidentstop()
    {
		
        caraccdentsound.Stop();
    }

    public void car_hornSoundPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            car_hornSound.Play();
        }
    }
    public void car_hornSoundStop()
    {
		
        car_hornSound.Stop();
    }
    public void BikeEnginePlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            BikeEngine.Play();
        }
    }
    public void BikeEngineStop()
    {
        BikeEngine.Stop();
    }

    public void Heli_ENGINE_Play()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            heli_engine.Play();
        }
    }
    public void Heli_ENGINE_Stop()
    {
        heli_engine.Stop();
    }
    public void heli_bulletPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            heli_bullet.Play();
        }
    }
    public void heli_bulletStop()
    {
        heli_bullet.Stop();
    }
    public void heli_blastPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            heli_blast.Play();
        }

    }
    public void heli_blastStop()
    {
        heli_blast.Stop();
    }
    public void checkPoint_soundPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            checkPoint_sound.Play();
        }
    }
    public void checkPoint_soundSTOP()
    {
        checkPoint_sound.Stop();
    }
    public void FinishPOINTLvl_soundPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            FinishPOINTLvl_sound.Play();
        }
    }
    public void FinishPOINTLvl_soundStop()
    {
        FinishPOINTLvl_sound.Stop();
    }
    public void tank_enginePlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            tank_engine.Play();
        }
    }
    public void tank_engineStop()
    {
        tank_engine.Stop();
    }
    public void tank_firePlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            tank_fire.Play();
        }
    }
    public void tank_fireStop()
    {
        tank_fire.Stop();
    }
    public void GirlHitPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            GirlHit.Play();
        }
    }
    public void GirlHitStop()
    {
        GirlHit.Stop();
    }

    public void CarEnginePlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            CarEngineSound.Play();
        }
    }
    public void CarEngineStop()
    {
        CarEngineSound.Stop();
    }
    public void gunloadPlay()
    {
		
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            gunload.Play();
        }
    }
    public void gunloadStop()
    {
        gunload.Stop();
    }

    public void policesirenPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
            policeCarsiner.Play();
    }
    public void policesirenStop()
    {
        policeCarsiner.Stop();
    }
    public void SkidOn()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
            carskidsound.Play();
    }
    public void SkidOFF()
    {
        carskidsound.Stop();
    }
    public void kickplay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
            kick.Play();
    }
    public void kickstop()
    {
        kick.Stop();
    }
    public void weldonePlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            weldone.Play();
        }
    }
    public void wldoneStop()
    {
        weldone.Stop();
    }
    public void PunchPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            int rand = Random.Range(0, punch.Length);
            // Unlike ManHitPlay, this restarts the picked source even if it is still playing.
            punch[rand].Play();
        }
    }
    public void PunchStop()
    {
        // PunchPlay picks a random source, so every punch source is stopped.
        foreach (AudioSource p in punch)
            p.Stop();
    }
    /// <summary>
    /// Background music is gated by the music setting, not the sound setting.
    /// </summary>
    public void StartBKPlay()
    {
		if (PlayerPrefs.GetInt("gang_Music") == 1)
        {
            BackGroundSound.Play();
        }
    }
    public void StartBKStop()
    {
        BackGroundSound.Stop();
    }

    public void PlayareaPlay1()
    {
		// All three level tracks stop first, so a call ends with at most one playing, even when
		// music is off.
		PlayAreaSound[0].Stop();
		PlayAreaSound[1].Stop();
		PlayAreaSound[2].Stop();
		
		if (PlayerPrefs.GetInt("gang_Music") == 1)
		{
            
            // GRAND_LEVEL picks the track: level 6 gets index 0, level 7 gets none, and every
            // other level, listed or not, gets index 1, since the listed levels and the else
            // branch both choose it; index 2 is stopped here but never started.
            int Level = PlayerPrefs.GetInt("GRAND_LEVEL");
			if(Level==1 || Level==3 || Level==5 || Level==9 || Level==11 || Level==13)
			{
                PlayAreaSound[1].Play();
            }
			else if(Level==6)
			{
                PlayAreaSound[0].Play();
                
            }
			else if(Level == 7)
			{
                
            }
			else
            {
                PlayAreaSound[1].Play();

            }
           
        }
    }
    /// <summary>
    /// Stops all three level tracks regardless of settings.
    /// </summary>
    public void Playarea1Stop()
    {
        PlayAreaSound[0].Stop();
        PlayAreaSound[1].Stop();
        PlayAreaSound[2].Stop();
    }
    /// <summary>
    /// Weapon sounds have no matching stop call here; each plays until its clip ends or it is
    /// played again.
    /// </summary>
    public void PistolPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            PistolSound.Play();
        }
    }
    public void AK47Play()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            AK47Sound.Play();
        }
    }
    public void RPGPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            RPGsound.Play();
        }
    }
    public void shotgunSoundPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            shotgunSound.Play();
        }
    }
    public void machinegunSoundPlay()
    {
        if (PlayerPrefs.GetInt("gang_Sound") == 1)
        {
            machinegunSound.Play();
        }
    }

}
