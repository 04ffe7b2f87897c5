/*
 * Each frame, scales this element's designed size by the parent's smaller ratio to a 1032 by 600
 * reference, keeping proportions.
 */
using UnityEngine;

public class BTScale : MonoBehaviour {

	public RectTransform parentsize;
	public float realwidth;
	public float realheight;


	void Update () 
	{
		float width = parentsize.rect.width/1032f;
		float height = parentsize.rect.height/600f;
		float x = 0;
		if (width < height) {
			x = width;
		}
		else {
			x = height;
		}
		gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (realwidth*x, realheight*x);
	}
}
