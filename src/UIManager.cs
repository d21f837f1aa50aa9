/*
 * Drives the main menu. It shows named screens through UI_Screen entries, sells and unlocks
 * characters with PlayerPrefs, grants stars for a rewarded ad, and plays fade-timed intro
 * sequences before loading the "Game" or "Rumble" scene. Start reads the saved player and star
 * count, hides preview objects, reapplies saved purchases, prefetches ads and begins rotating the
 * new-game icons. Update refreshes getTotalCash from Constant every frame, and buyPlayerNum spends
 * from that copy. The intro coroutines chain FadeIn and FadeOut with fixed waits. They pick which
 * animation and portrait to show from "LastSelectedPlayer" and Constant.SelectedLevel.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using Heyzap;

/// <summary>
/// Pairs a lookup name with the screen object that ShowMenu, CloseMenu and DisableAllScreens switch
/// on and off.
/// </summary>
[System.Serializable]
public class UI_Screen
{
	public string UI_Name;
	public GameObject UI_Gameobject;
}

public class UIManager : MonoBehaviour
{	
	public UI_Screen[] UIMenus ;
	public Text totalRewardTxt;
	public GameObject charSel_panel;
	public GameObject[] totalPlayerToBuy;
	public GameObject[] buyplayerBtns;
	
	/// <summary>
	/// Prices indexed like totalPlayerToBuy and buyplayerBtns; buyPlayerNum reads all three with
	/// the same index.
	/// </summary>
	[SerializeField]public int[] totalPrizesOfPlyrs;
	public GameObject noCashPanel;
	
	/// <summary>
	/// Cached star count, refreshed from Constant in Start and Update and lowered locally by a
	/// purchase.
	/// </summary>
	private int getTotalCash;
	
	private CharSelection charSel;
	public GameObject[] enablePlayer_1_anim;
	public GameObject[] enablePlayer_2_anim;
	public GameObject enable_Env_In_Menu;
	public GameObject[] player_1_img;
	public GameObject[] player_2_img;

	public GameObject fadeImgObj;
	public Image fadeImg;

	public GameObject succesFulPurchased;
	
	public GameObject adsNotLoaded;
	
	[SerializeField]private GameObject[] NewGameButtons;
	private int NewGameIconIndex;

	private SoundController soundController;
	public GameObject uperBArEnable;
	public GameObject[] imgOnstart;
	public Text playerComeTimerTxt;
	public GameObject timerTxtEnable;

	/// <summary>
	/// Shows only the image whose index equals the saved "LastSelectedPlayer"; GetInt gives 0 for
	/// an absent key, so the first image shows then.
	/// </summary>
	public void Player_1_Img_InGame()
	{
			for(int i = 0;i < player_1_img.Length;i++)
			{
				if(i == PlayerPrefs.GetInt("LastSelectedPlayer"))
				{
					player_1_img[i].SetActive(true);
				}
				
				else
				{
					player_1_img[i].SetActive(false);
				}
			}
	}
	
	/// <summary>
	/// Opponent index is the selected level minus one, so level 1 shows entry 0; a level of 0 or
	/// past the array's end hides every image.
	/// </summary>
	public void Player_2_Img_InGame()
	{
			for(int i = 0;i < player_2_img.Length;i++)
			{
				if(i == (Constant.SelectedLevel - 1))
				{
					player_2_img[i].SetActive(true);
				}
				
				else
				{
					player_2_img[i].SetActive(false);
				}
			}
	}
	
	public void RewardOnAdWatch()
		{
			// Only a completed view passes 100 to Constant.SetTotalStars and redraws the star
			// label; an incomplete view changes nothing.
			var listener = new HZIncentivizedAd.AdDisplayListener ((string adState, string adTag) => {
		        if (adState.Equals ("incentivized_result_complete")) {
					Constant.SetTotalStars(100);
					totalRewardTxt.text = Constant.GetTotalStars().ToString();
			}
				
		        if (adState.Equals ("incentivized_result_incomplete")) {
		        
		        }
   
				 });
			if(HZIncentivizedAd.IsAvailable())
			{
				HZIncentivizedAd.Show();
			}
			
			else
			{
				AdsNotLoaded();
			}
			HZIncentivizedAd.SetDisplayListener(listener);
		}

	public void AdsNotLoaded()
	{
		adsNotLoaded.SetActive(true);
	}
	
	public void AdsNotLoaded_Off()
	{
		adsNotLoaded.SetActive(false);
	}

	
	void Update()
	{
		// Copied every frame so getTotalCash follows changes made elsewhere, such as the ad
		// reward.
		getTotalCash = Constant.GetTotalStars();		
	}
	
	
	void Start()
	{
		totalRewardTxt.text = Constant.GetTotalStars().ToString();
		
		print(Constant.GetTotalStars());
		
		getTotalCash = Constant.GetTotalStars();
		
		timerTxtEnable.SetActive(false);
		
		for(int i = 0; i < imgOnstart.Length;i++)
		{
			imgOnstart[i].SetActive(false);
		}
		
		uperBArEnable.SetActive(true);
		
		enable_Env_In_Menu.SetActive(false);
		
		soundController = FindObjectOfType<SoundController>();

		if(soundController != null)
		soundController.MenuMusicPlay();

		// The overlay starts transparent and hidden, so the first FadeIn runs from alpha 0 to 1.
		fadeImg.canvasRenderer.SetAlpha(0.0f);
		fadeImgObj.SetActive(false);
		

		// player_2_img is read with the same counter, so it needs at least as many entries as
		// player_1_img.
		for(int i = 0;i < player_1_img.Length;i++)
		{
			player_1_img[i].SetActive(false);
			player_2_img[i].SetActive(false);
		}
		
		charSel = FindObjectOfType<CharSelection>();
		
		for(int i = 0;i < enablePlayer_1_anim.Length;i++)
		{
			enablePlayer_1_anim[i].SetActive(false);
		}
		
		for(int i = 0;i < enablePlayer_2_anim.Length;i++)
		{
			enablePlayer_2_anim[i].SetActive(false);
		}

		
		// For the saved player index, sets CharSelection's static menu selection, runs its menu
		// and knockout selection, and passes that portrait's PlayerPrefab to SelectPlayer.
		for(int i = 0;i < totalPlayerToBuy.Length;i++)
		{
			if(i == PlayerPrefs.GetInt("LastSelectedPlayer"))
			{
				CharSelection.selectedPlayerforMenu = i;
				
				charSel.SelectedPlayerForMenu();
				charSel.SelectedPlayerForKnockOut();
				
				CharSelection cs=   FindObjectOfType<CharSelection>();
				if (cs) {
					cs.SelectPlayer (totalPlayerToBuy [i].GetComponent<UICharSelectionPortrait> ().PlayerPrefab);
				}
			}
		}
		
		// Reapplies saved purchases so bought portraits stay enabled in later sessions.
		PurchasedPlayerActive();
		
		// Prefetches rewarded ads for the default and "post-level" tags plus a video ad, so one
		// may be ready when requested.
		HZIncentivizedAd.Fetch ();
		HZIncentivizedAd.Fetch ("post-level");
		HZVideoAd.Fetch ();

		// The first icon swap comes after 5 seconds; ChangeNewGameIcons then reschedules itself.
		Invoke("ChangeNewGameIcons",5f);
	}

	public void FadeIn()
	{
		// The object is enabled first because Start disables it; the 0.5 second fade ignores time
		// scale.
		fadeImgObj.SetActive(true);
		fadeImg.CrossFadeAlpha(1f,0.5f,true);
	}
	
	public void FadeOut()
	{
		fadeImg.CrossFadeAlpha(0f,0.5f,true);
	}

	public void FadeImgDisable()
	{
		fadeImgObj.SetActive(false);
	}
	
	/// <summary>
	/// Main-match timeline: fade in for 1 s, reveal the environment and player animation, fade out
	/// and show it 5 s, then swap to the opponent animation behind a fade and show it 5 s. It then
	/// sets the in-game portraits and starts loading "Game" about 12.5 s after the call.
	/// </summary>
	IEnumerator waitForAnim()
	{
		FadeIn();
		yield return new WaitForSeconds(1f);
		enable_Env_In_Menu.SetActive(true);
		Player_1_anim();
		yield return new WaitForSeconds(0.5f);
		
		FadeOut();
		yield return new WaitForSeconds(5f);
		FadeIn();
		yield return new WaitForSeconds(0.5f);
	
		for(int i = 0;i < enablePlayer_1_anim.Length;i++)
		{
			enablePlayer_1_anim[i].SetActive(false);
		}
			
		Player_2_anim();
		yield return new WaitForSeconds(0.5f);
		
		FadeOut();
		yield return new WaitForSeconds(5f);
		FadeIn();
		
		for(int i = 0;i < enablePlayer_2_anim.Length;i++)
		{
			enablePlayer_2_anim[i].SetActive(false);
		}
		
		Player_1_Img_InGame();
		Player_2_Img_InGame();
		// Loading starts before the menu panel is hidden; this object survives the load through
		// DontDestroyOnLoad in Awake.
		Application.LoadLevelAsync("Game");
		CharSelection char_  = FindObjectOfType<CharSelection>();
		char_.MainMenuPanel_Off();
		enable_Env_In_Menu.SetActive(false);
		
	}
	
	public void Animation_Handler()
	{
		StartCoroutine(waitForAnim());
	}

	public void Rumble_Start_Anim()
	{
		StartCoroutine(waitForRumbleAnim());
	}

	/// <summary>
	/// Same opening as waitForAnim, but it shows only the player's animation and loads "Rumble"
	/// after about 7.5 s, setting no opponent portrait.
	/// </summary>
	IEnumerator waitForRumbleAnim()
	{
		FadeIn();
		yield return new WaitForSeconds(1f);
		enable_Env_In_Menu.SetActive(true);
		Player_1_anim();
		yield return new WaitForSeconds(0.5f);
		
		FadeOut();
		yield return new WaitForSeconds(5f);
		FadeIn();
		yield return new WaitForSeconds(0.5f);
		
		for(int i = 0;i < enablePlayer_1_anim.Length;i++)
		{
			enablePlayer_1_anim[i].SetActive(false);
		}
		yield return new WaitForSeconds(0.5f);

		FadeOut();
		Player_1_Img_InGame();
		Application.LoadLevelAsync("Rumble");
		CharSelection char_  = FindObjectOfType<CharSelection>();
		char_.MainMenuPanel_Off();
		enable_Env_In_Menu.SetActive(false);

	}
	
	
	/// <summary>
	/// Activates only the animation whose index matches "LastSelectedPlayer".
	/// </summary>
	public void Player_1_anim()
	{
		for(int i = 0;i < enablePlayer_1_anim.Length;i++)
		{	
			if(i == PlayerPrefs.GetInt("LastSelectedPlayer"))
			{
				enablePlayer_1_anim[i].SetActive(true);
			}
			
			else
			{
				enablePlayer_1_anim[i].SetActive(false);
			}
		}
	}

	public void Player_2_anim()
	{
		for(int i = 0;i < enablePlayer_2_anim.Length;i++)
		{	
			if(i == (Constant.SelectedLevel - 1))
			{
				enablePlayer_2_anim[i].SetActive(true);
			}
			
			else
			{
				enablePlayer_2_anim[i].SetActive(false);
			}
		}
	}
	
	public void Purchased()
	{
		succesFulPurchased.SetActive(true);
	}

	public void Purchased_Off()
	{
		succesFulPurchased.SetActive(false);
		
		if(soundController != null)
		soundController.ButtonClickPlay();
	}
	
	
	
	public void buyPlayerNum(int indexClickd)
	{	
		if(soundController != null)
		soundController.ButtonClickPlay();
		
		// Example: 500 stars against a price of 300 passes the check, and 200 is written to
		// "TotalStars" and shown on the label.
		if(getTotalCash >= totalPrizesOfPlyrs[indexClickd])
		{	
			totalPlayerToBuy[indexClickd].GetComponent<UICharSelectionPortrait>().enabled = true;
				
			buyplayerBtns[indexClickd].SetActive(false);
			
			getTotalCash -= totalPrizesOfPlyrs[indexClickd];
			
			PlayerPrefs.SetInt("TotalStars",getTotalCash);
			
			totalRewardTxt.text = getTotalCash.ToString();
			
			// Each branch stores the index itself under its own key, which PurchasedPlayerActive
			// later compares against; only indices 0 to 18 get a key.
			if(indexClickd == 0)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_0",indexClickd);
			
			}
			
			if(indexClickd == 1)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_1",indexClickd);
			}
			
			if(indexClickd == 2)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_2",indexClickd);
			}
			
			if(indexClickd == 3)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_3",indexClickd);
			}
			
			if(indexClickd == 4)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_4",indexClickd);
			}
			
			if(indexClickd == 5)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_5",indexClickd);
			}
			
			if(indexClickd == 6)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_6",indexClickd);
			}
			
			if(indexClickd == 7)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_7",indexClickd);
			}
			
			if(indexClickd == 8)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_8",indexClickd);
			}
			
			if(indexClickd == 9)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_9",indexClickd);
			}
			
			if(indexClickd == 10)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_10",indexClickd);
			}
			
			if(indexClickd == 11)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_11",indexClickd);
			}
			
			if(indexClickd == 12)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_12",indexClickd);
			}
			
			if(indexClickd == 13)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_13",indexClickd);
			}
			
			if(indexClickd == 14)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_14",indexClickd);
			}
			
			if(indexClickd == 15)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_15",indexClickd);
			}
			
			if(indexClickd == 16)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_16",indexClickd);
			}
			
			if(indexClickd == 17)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_17",indexClickd);
			}
			
			if(indexClickd == 18)
			{
				
				PlayerPrefs.SetInt("PlayerPurchasedNo_18",indexClickd);
			}
			Purchased();
		}
		
		else
		{
			NoCashPanel();
		}
		// Logged whether or not the purchase went through.
		GVAnalyticsManager.Instance.LogEvent("ButtonHit_PurchasPlayer");
	}
	
	public void NoCashPanel()
	{
		noCashPanel.SetActive(true);
	}
	
	public void NoCashPanel_Off()
	{
		noCashPanel.SetActive(false);
		
		if(soundController != null)
		soundController.ButtonClickPlay();
	}

	/// <summary>
	/// Hides every listed screen before Start and keeps this object alive across scene loads.
	/// </summary>
	void Awake(){	
		DisableAllScreens ();
		DontDestroyOnLoad (gameObject);
	}
	
	public void CharPanel()
	{
		charSel_panel.SetActive(true);
		
		CharSelection char_  = FindObjectOfType<CharSelection>();
		char_.MainMenuPanel_Off();
		
		if(soundController != null)
		soundController.ButtonClickPlay();
	}
	
	public void CharPanel_Off()
	{
		charSel_panel.SetActive(false);
		
		CharSelection char_  = FindObjectOfType<CharSelection>();
		char_.MainMenuPanel();
		
		if(soundController != null)
		soundController.ButtonClickPlay();
	}
	
	public void MainMenu_()
	{
		Application.LoadLevel("CharacterSelection");
		
		GVAnalyticsManager.Instance.LogEvent("ButtonHit_CharacterSelection");

		if(soundController != null)
		soundController.ButtonClickPlay();
	}

	/// <summary>
	/// If several entries share the name, the last one is shown; if none match, only a log line
	/// results.
	/// </summary>
	public void ShowMenu(string name, bool disableAllScreens){
		if (disableAllScreens) {
			DisableAllScreens ();
		}
		GameObject outUI =  null;
		foreach (UI_Screen menu in UIMenus) {
			if(menu.UI_Name == name){
				outUI = menu.UI_Gameobject;
			}
		}
		if (outUI != null) {
			outUI.SetActive(true);
		} else {
			Debug.Log("no menu found with name: " + name);
		}
	}
	
	public void ShowMenu(string name){
		ShowMenu (name, true);
	}
	
	/// <summary>
	/// Hides every entry with that name and leaves other screens untouched.
	/// </summary>
	public void CloseMenu(string name){
		foreach (UI_Screen menu in UIMenus) {
			if (menu.UI_Name == name) {
				menu.UI_Gameobject.SetActive(false);
			}
		}
	}

	public void DisableAllScreens(){
		foreach (UI_Screen scr in UIMenus) {
			// A missing screen object is logged by name and skipped, so the loop continues.
			if(scr.UI_Gameobject != null){
				scr.UI_Gameobject.SetActive(false);
			}
			else{
				Debug.Log("Null ref found in UI with name: " + scr.UI_Name);
			}
		}
	}
	
	/// <summary>
	/// A purchase stores key i with value i, so a match marks slot i as bought. GetInt returns 0
	/// for a missing key, so slot 0 always matches and is unlocked.
	/// </summary>
	public void PurchasedPlayerActive()
	{
		for(int i = 0;i <= 18;i++)
		{
			if(i == PlayerPrefs.GetInt("PlayerPurchasedNo_"+i))
			{
				totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_"+i)].GetComponent<UICharSelectionPortrait>().enabled = true;
				
				buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_"+i)].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Hides the current button, advances with wraparound and shows the next one; with 3 buttons,
	/// index 2 becomes 3 and wraps to 0. Both branches reschedule after 5 seconds, so the rotation
	/// repeats.
	/// </summary>
	private void ChangeNewGameIcons()
	{
		NewGameButtons[NewGameIconIndex].SetActive(false);
		NewGameIconIndex++;
		
		if(NewGameIconIndex >= NewGameButtons.Length)
		{
			NewGameIconIndex = 0;
		}

		NewGameButtons[NewGameIconIndex].SetActive(true);


		if(NewGameIconIndex == 0)
		{
			Invoke("ChangeNewGameIcons",5f);
		}
		else
			Invoke("ChangeNewGameIcons",5f);
	}

	
	/// <summary>
	/// Each link button opens a store page URL and logs its own analytics event name.
	/// </summary>
	public void Game_1_Link()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.one");
		GVAnalyticsManager.Instance.LogEvent("ButtonHit_CageWrestlingGame");
	}
	
	public void Game_2_Link()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.two");
		GVAnalyticsManager.Instance.LogEvent("ButtonHit_tagRevolutionGame");
	}
	
	public void Game_3_Link()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.three");
				GVAnalyticsManager.Instance.LogEvent("ButtonHit_WorldTagWrestlingGame");
	}
	
	public void Game_4_Link()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.four");
				GVAnalyticsManager.Instance.LogEvent("ButtonHit_RingBattleGame");
	}
}
