/*
 * Coroutine that waits the given number of seconds, then resets the shared FIRETIME field to zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TouchScript.Behaviors;
using TouchScript.Gestures;
using TouchScript;
using UnityEngine.UI;

public partial class FireBullet : MonoBehaviour {
	IEnumerator BulletDelay(float time){
		yield return new WaitForSeconds(time);
		FIRETIME = 0;
	}
}
