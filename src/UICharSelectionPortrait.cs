using UnityEngine;

public class UICharSelectionPortrait : MonoBehaviour
{
	public GameObject PlayerPrefab;
	public int playerIndex;

	// The portrait's button. The component is enabled once the player is owned.
	public void OnClick()
	{
		if(!enabled)
			return;

		CharSelection.selectedPlayerforMenu = playerIndex;

		CharSelection charSel = FindObjectOfType<CharSelection>();
		charSel.SelectedPlayerForMenu();
		charSel.SelectedPlayerForKnockOut();
		charSel.SelectPlayer(PlayerPrefab);
	}
}
