// Stand-in for the Heyzap ad mediation SDK: what would appear on screen prints one line. A fetch loads one
// incentivized ad; showing it uses it up, and the display listener hears that it was watched on the next
// frame, as the real callback arrives after Show returns.
using UnityEngine;

namespace Heyzap
{
	public class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int options)
		{
			Debug.Log("Heyzap started: " + publisherId);
		}

		public static void ShowMediationTestSuite()
		{
			Debug.Log("Heyzap mediation test suite shown");
		}
	}

	public class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string adState, string adTag);

		static bool loaded;
		static AdDisplayListener listener;

		public static void Fetch()
		{
			Fetch("default");
		}

		public static void Fetch(string tag)
		{
			loaded = true;
		}

		public static bool IsAvailable()
		{
			return loaded;
		}

		public static void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log("Heyzap incentivized ad shown");
			Engine.nextFrame.Add(Completed);
		}

		public static void SetDisplayListener(AdDisplayListener displayListener)
		{
			listener = displayListener;
		}

		static void Completed()
		{
			if (listener != null)
				listener("incentivized_result_complete", "default");
		}

		internal static void Reset()
		{
			loaded = false;
			listener = null;
		}
	}

	public class HZBannerShowOptions
	{
		public string Position;
	}

	public class HZBannerAd
	{
		public static void ShowWithOptions(HZBannerShowOptions options)
		{
			Debug.Log("Heyzap banner shown at " + options.Position);
		}

		public static void Hide()
		{
			Debug.Log("Heyzap banner hidden");
		}
	}

	public class HZInterstitialAd
	{
		public static void Show()
		{
			Debug.Log("Heyzap interstitial shown");
		}
	}

	public class HZVideoAd
	{
		public static void Fetch()
		{
		}
	}
}
