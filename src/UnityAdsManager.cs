/*
 * Initializes Unity Ads with a serialized game ID on Awake and shows a rewarded video on request.
 * A static field keeps the first instance for global access.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsManager : MonoBehaviour
{

    public static UnityAdsManager instance = null;
    [SerializeField] string UnityAdID;

    void Awake()
    {
        // Only the first instance is stored, but every instance still calls Initialize.
        if(instance == null)
        {
            instance = this;
        }
        Advertisement.Initialize(UnityAdID, true);
    }


    public void ShowRewardedAd()
    {
        // Each placeholder takes either an empty string or "not ", so the log reads "supported" or
        // "not supported".
        Debug.Log(string.Format("Platform is {0}supported\nUnity Ads {1}initialized", Advertisement.isSupported ? string.Empty : "not ", Advertisement.isInitialized ? string.Empty : "not "));
        print("Showing Ad");
        // If the placement is not ready, the request is only logged and nothing is queued or
        // retried.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }else
        {
            Debug.Log("Ad Not ready");
        }
    }


    /// <summary>
    /// Called by the ad system with the outcome; each case only writes a log message.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }



    // Update is called once per frame
    void Update()
    {

    }
}
