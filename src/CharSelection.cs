/*
 * Keeps the fighter chosen in the menu. The static index is saved to PlayerPrefs and picks the HUD
 * portrait, the prefab goes to GlobalPlayerData, and the main menu panel is shown or hidden.
 */
using UnityEngine;

public class CharSelection : MonoBehaviour
{
	public static int selectedPlayerforMenu;
	public Sprite[] playerPortraits;
	public GameObject mainMenuPanel;

	public void SelectedPlayerForMenu()
	{
		PlayerPrefs.SetInt("LastSelectedPlayer", selectedPlayerforMenu);
		PlayerPrefs.Save();
	}

	public void SelectedPlayerForKnockOut()
	{
		GlobalPlayerData.PlayerHUDPortrait = playerPortraits[selectedPlayerforMenu];
	}

	public void SelectPlayer(GameObject playerPrefab)
	{
		GlobalPlayerData.Player1Prefab = playerPrefab;
	}

	public void MainMenuPanel()
	{
		mainMenuPanel.SetActive(true);
	}

	public void MainMenuPanel_Off()
	{
		mainMenuPanel.SetActive(false);
	}
}
