using UnityEngine;
using System.Collections;

public class SplashScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		StartCoroutine(splashWait_());
		// Heyzap Mediation.
		HeyZapScript.HZS.ShowBanner();

		// Splash Screen Event GA
		 GVAnalyticsManager.Instance.LogEvent ("SplashScreen");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator splashWait_(){
		yield return new WaitForSeconds(3);
			Application.LoadLevel("CharacterSelection");
	}
}
