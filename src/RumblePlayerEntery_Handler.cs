/*
 * Runs the match opening for rumble mode. Start hides every rumble player and random weapon, then
 * starts two independent coroutines. One plays the start images from the UIManager, rings the bell
 * and brings players in one by one with a countdown. The other reveals the weapons on a fixed
 * timer. Both rely on a UIManager in the scene whose imgOnstart array has at least five entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RumblePlayerEntery_Handler : MonoBehaviour
{
    public GameObject[] rumble_Player;
    public GameObject[] randomWeapons;
    UIManager uiManager;
    private SoundController soundController;

	void Start ()
    {
        uiManager = FindObjectOfType<UIManager>();
        soundController = FindObjectOfType<SoundController>();

        // All players and weapons begin hidden; the coroutines alone bring them back in order.
        for (int i = 0; i < rumble_Player.Length; i++)
        {
            rumble_Player[i].SetActive(false);
        }
        for (int i = 0; i < randomWeapons.Length; i++)
        {
            randomWeapons[i].SetActive(false);
        }
        StartCoroutine(EnableRumblePlayers()); // Rumble players come in late, 15s delay
        StartCoroutine(EnableWeapons()); // Random weapons appear during gameplay

        // StartCoroutine runs each coroutine up to its first yield before returning, so image 0 is
        // already shown when this line runs.
        uiManager.imgOnstart[4].SetActive(false); // Disable it directly from here.
	}
	
	void Update ()
    {
		
	}

    IEnumerator EnableRumblePlayers()
    {
        // Image 0 stays up through the sequence while images 1 to 4 each show for one second in
        // turn; the first player appears six seconds after Start.
        uiManager.imgOnstart[0].SetActive(true);
        yield return new WaitForSeconds(1f);
        uiManager.imgOnstart[1].SetActive(true);
        yield return new WaitForSeconds(1f);
        uiManager.imgOnstart[1].SetActive(false);
        uiManager.imgOnstart[2].SetActive(true);
        yield return new WaitForSeconds(1f);
        uiManager.imgOnstart[2].SetActive(false);
        uiManager.imgOnstart[3].SetActive(true);
        yield return new WaitForSeconds(1f);
        uiManager.imgOnstart[3].SetActive(false);
        uiManager.imgOnstart[4].SetActive(true);
        yield return new WaitForSeconds(1f);


        uiManager.imgOnstart[0].SetActive(false);
        // The bell is skipped when no SoundController exists in the scene.
        if(soundController != null)
        soundController.BellSound();

        yield return new WaitForSeconds(1f);
        uiManager.imgOnstart[4].SetActive(false);

        for (int i = 0; i < rumble_Player.Length; i++)
        {
            // After the first player, each later player waits 15 s plus a 4 s countdown, so player
            // 2 appears at about 6 + 19 + 19 = 44 s.
            if (i == 0)
            {
                rumble_Player[i].SetActive(true);
            }
            else
            {
                yield return new WaitForSeconds(15f);
                uiManager.timerTxtEnable.SetActive(true);
                uiManager.playerComeTimerTxt.text = "3";
                yield return new WaitForSeconds(1f);
                uiManager.playerComeTimerTxt.text = "2";
                yield return new WaitForSeconds(1f);
                uiManager.playerComeTimerTxt.text = "1";
                yield return new WaitForSeconds(1f);
                uiManager.playerComeTimerTxt.text = "0";
                yield return new WaitForSeconds(1f);
                rumble_Player[i].SetActive(true);
                uiManager.timerTxtEnable.SetActive(false);
            }
        }
    }

    IEnumerator EnableWeapons()
    {
        for (int i = 0; i < randomWeapons.Length; i++)
        {
            // Weapon i appears 20 × (i + 1) seconds after Start, with no link to the player
            // timing.
            yield return new WaitForSeconds(20f);
            randomWeapons[i].SetActive(true);
        }
    }
}
