/*
 * Each frame, while the static IsHeroRotate flag is set, this captures the current GUI event and
 * rebuilds two rectangles anchored to the bottom-left and bottom-right screen corners.
 */
using UnityEngine;

public class rotateobject1 : MonoBehaviour {

	private float x = 0.0f, y = 0.0f;
	public Camera maincamera;
	Rect myRect, myRect1;
	Event e,e1;
	public static bool IsHeroRotate =true ;

	float speed = 15f;
	float speed1 = 15f;

	void Start () {

		IsHeroRotate = true;
	}
	
	void OnGUI()
	{
	}

	void Update () {
	if(IsHeroRotate)
	{
		e = Event.current;
			e1 = Event.current;
	
		float w =Screen.width / 3.7f, h =Screen.height / 2.2f;
		// On a 1920x1080 screen this rectangle is about 519 by 491 pixels, starting at y≈589 and
		// reaching the bottom edge.
		myRect = new Rect (0, Screen.height - h, w, h);
		
		float w2 = Screen.width / 3.8f, h2 = Screen.height / 3.3f;
		myRect1 = new Rect (Screen.width - w2, Screen.height - h2, w2, h2);
	}
	}
}
