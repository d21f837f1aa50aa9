/*
 * Keeps one analytics object alive across scenes. LogEvent sends each event name both to the
 * FlurryAnalyticsScript found on the object tagged "FAS" and to GameAnalytics as a design event.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class GVAnalyticsManager : MonoBehaviour {
	
	private static GVAnalyticsManager instance = null;
	
	public FlurryAnalyticsScript FAS;
	
	public static GVAnalyticsManager Instance
	{
		get{return instance;}
	}
	
	void Awake()
	{
		// A later copy destroys its own GameObject and returns, so only the first instance
		// persists.
		if(instance != null && instance != this)
		{
			Destroy (this.gameObject);
			return;
		}
		
		else
		{
			instance = this;
		}
		
		
		Invoke("LoadGame",2);
		
		DontDestroyOnLoad(this.gameObject);
		
		FAS = GameObject.FindGameObjectWithTag("FAS").GetComponent<FlurryAnalyticsScript>();
	}
	
	void LoadGame()
	{
	}
	
	public void LogEvent(string logEvent)
	{
		FAS.LogFlurryEvent(logEvent);
		
		GameAnalytics.NewDesignEvent (logEvent);
	}
	
	void Update () 
	{
		
	}
}
