using UnityEngine;

public class moneyRotate : MonoBehaviour {

	bool IsGot;
	// Use this for initialization
	void Start () {
	
		// True while the coin can still be collected.
		IsGot=true;
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate(0,0.8f,0);
	}


	
	public void OnTriggerEnter(Collider col)
	{
		
		if(col.gameObject.tag=="Player")

		{

			Debug.Log("PlayerEnter");

			if(IsGot)
			{
				// Cleared on first pickup so the 4 s before Destroy cannot pay twice. GetInt gives
				// 0 for a missing key, so the first coin sets 100.
				IsGot=false;
					PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money")+100);
					Destroy(this.gameObject,4);
			}
		
		}
	}
}
