using System;
using UnityEngine;
using Analytics;

public class FlurryAnalyticsScript : MonoBehaviour {


	/// <summary>
	/// Initializes the Analytics SDKs, starts a new Session & logs a "GameLaunch" Event.
	/// </summary>

    [Header("Flurry Settings")]
    [SerializeField]
	string _iosApiKey = string.Empty;
    [SerializeField]
    string _androidApiKey = string.Empty;

	void Awake () {
        //	Make the GameObject "persistent".
		DontDestroyOnLoad(this.gameObject);

        //	Initialzie Flurry.

		IAnalytics flurry = Flurry.Instance;

		flurry.SetLogLevel(LogLevel.All);
		flurry.StartSession(_iosApiKey, _androidApiKey);
	}

	void Start (){
		LogFlurryEvent("GameLaunch");
	}


	/// <summary>
	/// Exactly the same as Unity's Assert function, but within UNITY_EDITOR flag so it is stripped out if you do a player build.
	/// </summary>

	[System.Diagnostics.Conditional("UNITY_EDITOR")]
	void Assert (bool condition, string message, UnityEngine.Object context) {
		if (!condition)	{
            Debug.LogError (message, context);
        }
    }


	[System.Diagnostics.Conditional ("UNITY_EDITOR")]
	void AssertNotNull (object target, string message, UnityEngine.Object context) {
    }


	/// <summary>
	/// Registers a flurry event through the Analytics SDK.
	/// </summary>

	public void LogFlurryEvent(string EventName){

        //	Register an event.

        IAnalytics flurry = Flurry.Instance;

		flurry.LogEvent (EventName);
	}
}
