using UnityEngine;
using UnityEngine.UI;
using System;
using Heyzap;
using UnityEngine.SceneManagement;



public class HeyZapScript : MonoBehaviour
{

    [SerializeField]
    private string HeyZapID;
    [SerializeField]
    private string UnityAdID;


    private int VideoCounter = 0;
    public static HeyZapScript HZS;

    public static HeyZapScript HeyzapInstance { get; set; }

    void Awake()
    {
            if (HZS == null)
            {
                HZS = this;
                DontDestroyOnLoad(this.gameObject);
            }
            else
            {
                Destroy(this.gameObject);
            }
    }

	// Use this for initialization
	void Start ()
	{
        //On Start, always be doin this
        DontDestroyOnLoad(this.gameObject);

        //Initialize all the lovely Heyzap codes
        HeyzapAds.Start(HeyZapID, HeyzapAds.FLAG_NO_OPTIONS);

        //Fetch the video! That's the most important part. If you don't do that, the video
        //won't be available
        HZIncentivizedAd.Fetch ();

        //This is the AdDisplayListener. It's basically our way to listen to what the user is seeing at any time.
        //There is usually an event for when the video has started playing, finished, when the user dismisses the video
        //and an event for when the video is available. Using this Event listener we can let the program know what the user is
        //doing so we can do stuff in accordance to the user's actions.
        HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {
				if (adState.Equals("incentivized_result_complete"))
                {
					
				}
				if (adState.Equals("incentivized_result_incomplete"))
                {
					
				}
        };

        //We want to show a banner on start
        ShowBanner();

        //Unity Ad Init
        UnityEngine.Advertisements.Advertisement.Initialize(UnityAdID, false);
        
        HZIncentivizedAd.SetDisplayListener(listener);
  
    }

    //Use this function whenever we want to show off the lovely Test Suite.
    public void TestSuite()
    {
        HeyzapAds.ShowMediationTestSuite();
    }

    //Use this function whenever you are trying to show banners
    public void ShowBanner()
    {
        HZBannerAd.ShowWithOptions(new HZBannerShowOptions { Position = "bottom" }); 
    }

    public void HideBanner(){
        HZBannerAd.Hide();
    }

    //Use this function to try to show interstitial
    public void ShowInterstitial()
    {
        HZInterstitialAd.Show();
    }

    //Use this function when you want to try to show video
    public void ShowVideo()
    {
         if(HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
        }
    }

    public void ShowUnityAd()
    {
        if(UnityEngine.Advertisements.Advertisement.IsReady()){
            UnityEngine.Advertisements.Advertisement.Show();

        }
    }
}
