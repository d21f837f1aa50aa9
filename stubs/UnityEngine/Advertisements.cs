// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): ads are ready once initialized, and a shown
// ad prints one line and reports that it was watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		internal static bool initialized;

		public static bool isSupported
		{
			get { return true; }
		}

		public static bool isInitialized
		{
			get { return initialized; }
		}

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			Debug.Log("Unity Ads initialized: " + gameId);
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static bool IsReady(string placementId)
		{
			return initialized;
		}

		public static void Show()
		{
			Show("video", null);
		}

		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Unity ad shown: " + placementId);
			if (options != null && options.resultCallback != null)
				options.resultCallback(ShowResult.Finished);
		}
	}
}
