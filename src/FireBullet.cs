/*
 * Sets the scene's starting state and holds the Inspector-assigned references for weapons, target
 * marker images, renderers and target transforms. When the scene starts, Start deactivates the
 * pistol, RPG and AK-47 objects and hides 24 of the red marker images. It then launches a
 * coroutine that switches the joy object off and back on after a tenth of a second. The static
 * counters belong to the class rather than to any one component, so every instance shares them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class FireBullet : MonoBehaviour {

	public GameObject Bullet;
	public Animation player;
	public GameObject pistol;
	public GameObject RPG;
	public GameObject ak47;
	public GameObject machinegun;
	public GameObject shotgun;
	public GameObject joy;
	public GameObject rocketbull;

	/// <summary>
	/// Defaults to 0 unless a value is set in the Inspector, because Unity stores the serialized
	/// scene value in place of the declared default.
	/// </summary>
	public int FIRETIME;
		
	/// <summary>
	/// These statics start at 0 once when the class loads. Start does not reset them, so values
	/// written to them carry over between instances and across scene reloads within the same
	/// session.
	/// </summary>
	public static int pistol_run_firing = 0;
	public static int ak47_run_firing = 0;
	public static int rpg_run_firing = 0;
	public GameObject rpg_point;
	//MachineGun
	public GameObject machineGun_mozzel;
	public GameObject Terrorist_Mozzel_Pos;
	//Shot
	public GameObject shotgun_point;
	public GameObject machinPOint;

	//Red Target

	public RawImage redtarget_czn1;
	public RawImage redtarget_czn2;
	public RawImage redtarget_czn3;
	public RawImage redtarget_czn4;
	public RawImage redtarget_czn5;
	public RawImage redtarget_czn6;
	public RawImage redtarget_czn7;
	public RawImage redtarget_czn8;
	public RawImage redtarget_czn9;
	public RawImage redtarget_czn10;

	/// <summary>
	/// Start hides mafia1 through mafia4 only. The four numbered with a trailing 1 keep whatever
	/// enabled state the scene saved.
	/// </summary>
	public RawImage reatarget_mafia1;
	public RawImage reatarget_mafia2;
	public RawImage reatarget_mafia3;
	public RawImage reatarget_mafia4;
	public RawImage reatarget_mafia11;
	public RawImage reatarget_mafia21;
	public RawImage reatarget_mafia31;
	public RawImage reatarget_mafia41;
	public RawImage reatarget_mafia51;
	public RawImage reatarget_mafia61;

	/// <summary>
	/// Start hides czn11 to czn20 in this group. czn21 to czn30 and all the w variants are left as
	/// the scene saved them.
	/// </summary>
	public RawImage redtarget_czn11;
	public RawImage redtarget_czn12;
	public RawImage redtarget_czn13;
	public RawImage redtarget_czn14;
	public RawImage redtarget_czn15;
	public RawImage redtarget_czn16;
	public RawImage redtarget_czn17;
	public RawImage redtarget_czn18;
	public RawImage redtarget_czn19;
	public RawImage redtarget_czn20;
	public RawImage redtarget_czn21;
	public RawImage redtarget_czn22;
	public RawImage redtarget_czn23;
	public RawImage redtarget_czn24;
	public RawImage redtarget_czn25;
	public RawImage redtarget_czn26;
	public RawImage redtarget_czn27;
	public RawImage redtarget_czn28;
	public RawImage redtarget_czn29;
	public RawImage redtarget_czn30;
	public RawImage redtarget_czn1w;
	public RawImage redtarget_czn2w;
	public RawImage redtarget_czn3w;
	public RawImage redtarget_czn4w;
	public RawImage redtarget_czn5w;
	public RawImage redtarget_czn6w;
	public RawImage redtarget_czn7w;
	public RawImage redtarget_czn8w;
	public RawImage redtarget_czn9w;
	public RawImage redtarget_czn10w;
	public RawImage redtarget_czn11w;
	public RawImage redtarget_czn12w;
	public RawImage redtarget_czn13w;
	public RawImage redtarget_czn14w;
	public RawImage redtarget_czn15w;
	public RawImage redtarget_czn16w;
	public RawImage redtarget_czn17w;
	public RawImage redtarget_czn18w;
	public RawImage redtarget_czn19w;
	public RawImage redtarget_czn20w;

	/// <summary>
	/// Start hides all four policeman markers at launch.
	/// </summary>
	public RawImage redtarget_policeman;
	public RawImage redtarget_policeman1;
	public RawImage redtarget_policeman2;
	public RawImage redtarget_policeman3;
	//Boul Target

	public RawImage buletarget_czn1;
	/// <summary>
	/// Start does not change any of the blue markers, so each one appears exactly as it was saved
	/// in the scene.
	/// </summary>
	public RawImage buletarget_czn2;
	public RawImage buletarget_czn3;
	public RawImage buletarget_czn4;
	public RawImage buletarget_czn5;
	public RawImage buletarget_czn6;
	public RawImage buletarget_czn7;
	public RawImage buletarget_czn8;
	public RawImage buletarget_czn9;
	public RawImage buletarget_czn10;
	public RawImage buletarget_czn11;
	public RawImage buletarget_czn12;
	public RawImage buletarget_czn13;
	public RawImage buletarget_czn14;
	public RawImage buletarget_czn15;
	public RawImage buletarget_czn16;
	public RawImage buletarget_czn17;
	public RawImage buletarget_czn18;
	public RawImage buletarget_czn19;
	public RawImage buletarget_czn20;
	public RawImage buletarget_czn21;
	public RawImage buletarget_czn22;
	public RawImage buletarget_czn23;
	public RawImage buletarget_czn24;
	public RawImage buletarget_czn25;
	public RawImage buletarget_czn26;
	public RawImage buletarget_czn27;
	public RawImage buletarget_czn28;
	public RawImage buletarget_czn29;
	public RawImage buletarget_czn30;
	public RawImage buletarget_czn1w;
	public RawImage buletarget_czn2w;
	public RawImage buletarget_czn3w;
	public RawImage buletarget_czn4w;
	public RawImage buletarget_czn5w;
	public RawImage buletarget_czn6w;
	public RawImage buletarget_czn7w;
	public RawImage buletarget_czn8w;
	public RawImage buletarget_czn9w;
	public RawImage buletarget_czn10w;
	public RawImage buletarget_czn11w;
	public RawImage buletarget_czn12w;
	public RawImage buletarget_czn13w;
	public RawImage buletarget_czn14w;
	public RawImage buletarget_czn15w;
	public RawImage buletarget_czn16w;
	public RawImage buletarget_czn17w;
	public RawImage buletarget_czn18w;
	public RawImage buletarget_czn19w;
	public RawImage buletarget_czn20w;
	public RawImage buletarget_mafia1;
	public RawImage buletarget_mafia2;
	public RawImage buletarget_mafia3;
	public RawImage buletarget_mafia4;
	public RawImage buletarget_mafia11;
	public RawImage buletarget_mafia21;
	public RawImage buletarget_mafia31;
	public RawImage buletarget_mafia41;
	public RawImage buletarget_mafia51;
	public RawImage buletarget_mafia61;
	public RawImage buletarget_policeman;
	public RawImage buletarget_policeman1;
	public RawImage buletarget_policeman2;
	public RawImage buletarget_policeman3;


	public GameObject maincamera1;
	public Camera playercamera;

	// Renderer
	public Renderer c1;
	public Renderer c5;
	public Renderer c2;
	public Renderer c3;
	public Renderer c4;
	public Renderer c6;
	public Renderer c7;
	public Renderer c8;
	public Renderer c9;
	public Renderer c10;
	public Renderer c11;
	public Renderer c15;
	public Renderer c12;
	public Renderer c13;
	public Renderer c14;
	public Renderer c16;
	public Renderer c17;
	public Renderer c18;
	public Renderer c19;
	public Renderer c20;
	public Renderer c21;
	public Renderer c22;
	public Renderer c23;
	public Renderer c24;
	public Renderer c25;
	public Renderer c26;
	public Renderer c27;
	public Renderer c28;
	public Renderer c29;
	public Renderer c30;
	public Renderer c1w;
	public Renderer c5w;
	public Renderer c2w;
	public Renderer c3w;
	public Renderer c4w;
	public Renderer c6w;
	public Renderer c7w;
	public Renderer c8w;
	public Renderer c9w;
	public Renderer c10w;
	public Renderer c11w;
	public Renderer c15w;
	public Renderer c12w;
	public Renderer c13w;
	public Renderer c14w;
	public Renderer c16w;
	public Renderer c17w;
	public Renderer c18w;
	public Renderer c19w;
	public Renderer c20w;

	public Renderer policmanR;
	public Renderer policmanR1;
	public Renderer policmanR2;
	public Renderer policmanR3;

	public Renderer m1;
	public Renderer m2;
	public Renderer m3;
	public Renderer m4;
	public Renderer m11;
	public Renderer m21;
	public Renderer m31;
	public Renderer m41;
	public Renderer m51;
	public Renderer m61;
		
	//Canera skake
	public static int machine_rotateING = 0;
	public GameObject Pistol_somke_point1;
	/// <summary>
	/// HideInInspector removes this field from the Inspector, but Unity still serializes it, so a
	/// value saved earlier survives.
	/// </summary>
	[HideInInspector]
	public GameObject somke_effect;
	public Material[] materials;
	public GameObject Pistol_mozeel_point;
	public GameObject Terrorist_Mozzel;
	public GameObject ak47_point;
	public GameObject RPG_point;

	/// <summary>
	/// This is a static shared by every instance. Like the other counters, it is not reset when a
	/// scene starts.
	/// </summary>
	public static int dis_fire = 0;
	Transform target;
	float distance;
	Transform Player;

	//Target
	public Transform other1;
	public Transform other2;
	public Transform other3;
	public Transform other4;
	public Transform other5;
	public Transform other6;
	public Transform other7;
	public Transform other8;
	public Transform other9;
	public Transform other10;
	public Transform other11;
	public Transform other12;
	public Transform other13;
	public Transform other14;
	public Transform other15;
	public Transform other16;
	public Transform other17;
	public Transform other18;
	public Transform other19;
	public Transform other20;
	public Transform other21;
	public Transform other22;
	public Transform other23;
	public Transform other24;
	public Transform other25;
	public Transform other26;
	public Transform other27;
	public Transform other28;
	public Transform other29;
	public Transform other30;
	public Transform other1w;
	public Transform other2w;
	public Transform other3w;
	public Transform other4w;
	public Transform other5w;
	public Transform other6w;
	public Transform other7w;
	public Transform other8w;
	public Transform other9w;
	public Transform other10w;
	public Transform other11w;
	public Transform other12w;
	public Transform other13w;
	public Transform other14w;
	public Transform other15w;
	public Transform other16w;
	public Transform other17w;
	public Transform other18w;
	public Transform other19w;
	public Transform other20w;

	public Transform otherpolicmanR;
	public Transform otherpolicmanR1;
	public Transform otherpolicmanR2;
	public Transform otherpolicmanR3;

	public Transform otherm1;
	public Transform otherm2;
	public Transform otherm3;
	public Transform otherm4;
	public Transform otherm11;
	public Transform otherm21;
	public Transform otherm31;
	public Transform otherm41;
	public Transform otherm51;
	public Transform otherm61;
	
	/// <summary>
	/// These are Inspector defaults only. Serialized values on the component take their place, so
	/// changing these numbers does not affect objects already placed in a scene.
	/// </summary>
	public float MoveSpeed = 4;
	public float MaxDist = 60;
	public float MinDist = 50;
	
	/// <summary>
	/// Unity calls this once before the component's first Update. If any reference used below is
	/// unassigned, the first null access throws, and every later line, including the coroutine
	/// launch, is skipped for this component.
	/// </summary>
	void Start () {

	// SetActive(false) deactivates the whole GameObject, including its children and scripts. The
	// machinegun and shotgun objects are not touched here, so they keep their saved active state.
	pistol.SetActive(false); //False
	RPG.SetActive(false);
	ak47.SetActive(false);

	//r
	redtarget_czn1.enabled = false;
	// Setting a RawImage's enabled to false stops only the graphic from drawing. Its GameObject
	// and any other components on it stay active, so the marker can be shown again by setting
	// enabled back to true.
	redtarget_czn2.enabled = false;
	redtarget_czn3.enabled = false;
	redtarget_czn4.enabled = false;
	redtarget_czn5.enabled = false;
	redtarget_czn6.enabled = false;
	redtarget_czn7.enabled = false;
	redtarget_czn8.enabled = false;
	redtarget_czn9.enabled = false;
	redtarget_czn10.enabled = false;

	redtarget_czn11.enabled = false;
	redtarget_czn12.enabled = false;
	redtarget_czn13.enabled = false;
	redtarget_czn14.enabled = false;
	redtarget_czn15.enabled = false;
	redtarget_czn16.enabled = false;
	redtarget_czn17.enabled = false;
	redtarget_czn18.enabled = false;
	redtarget_czn19.enabled = false;
	redtarget_czn20.enabled = false;

	redtarget_policeman.enabled = false;
	redtarget_policeman1.enabled = false;
	redtarget_policeman2.enabled = false;
	redtarget_policeman3.enabled = false;

	reatarget_mafia1.enabled = false;
	reatarget_mafia2.enabled = false;
	reatarget_mafia3.enabled = false;
	reatarget_mafia4.enabled = false;

		// The coroutine is started by its name as a string, which Unity looks up on this
		// component. If the method is renamed, the string must be updated too, or the coroutine
		// will not be found. Starting it by name also means StopCoroutine with the same string can
		// cancel it.
		StartCoroutine ("jot_wait");
		}

	/// <summary>
	/// Cycles the joy object off and on. Because the object is fully deactivated for 0.1 seconds,
	/// its components go through their disable and enable callbacks. At 60 frames per second, that
	/// pause is about six frames.
	/// </summary>
	IEnumerator jot_wait()
	{
		// Deactivating the object before the wait makes the pause visible, because the object
		// stays hidden for at least the frames that fall inside the delay.
		joy.SetActive(false);
		// WaitForSeconds uses scaled time. If Time.timeScale is 0, the coroutine never resumes and
		// joy stays inactive. The coroutine also stops if this component's GameObject is
		// deactivated during the wait.
		yield return new WaitForSeconds (0.1f);

		// Reactivating the object here ends the coroutine. Nothing else runs afterwards, and it is
		// not started again unless Start runs on a new instance.
		joy.SetActive(true);
		
	}
}
