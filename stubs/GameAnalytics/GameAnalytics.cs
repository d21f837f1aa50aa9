// Stand-in for the GameAnalytics SDK: a design event prints one line.
using UnityEngine;

namespace GameAnalyticsSDK
{
	public class GameAnalytics
	{
		public static void NewDesignEvent(string eventName)
		{
			Debug.Log("GameAnalytics design event: " + eventName);
		}
	}
}
