/*
 * Loads the "main" scene in the background with activation held, while a timed counter fills the
 * bar one percent per 0.1 s; at 100, about 10 seconds, the scene may activate.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LoadingCanvas : MonoBehaviour {
	public Image LevelSCR;
	AsyncOperation ASY;
	float COUNTER; 
	public Text countertxt;
	// Use this for initialization
	void Start () 
	{
		ASY = Application.LoadLevelAsync("main");

		ASY.allowSceneActivation = false;
		StartCoroutine ("StartCounter");
	}
	
	IEnumerator StartCounter()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.1f);
			COUNTER++;
			LevelSCR.fillAmount = COUNTER/100;
			countertxt.text = string.Empty + COUNTER + "%";
			if(COUNTER >= 100)
			{
				StopCoroutine("StartCounter");
				ASY.allowSceneActivation = true;
			}

		}
	}
}
