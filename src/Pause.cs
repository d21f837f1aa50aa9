/*
 * Shows the game-complete panel and unlocks one more level.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
	public GameObject gameCompletePanel;

	public void GameComplete()
	{
		gameCompletePanel.SetActive(true);
		Constant.SetTotalLevelsUnlock();
	}
}
