/*
 * Runs a timed countdown on the UI's start images, then activates the objects in playerToCome one
 * by one, five seconds apart, and reports the win once the shared dead counter reaches the number
 * of entries. Start hides every entry and runs the countdown once; WaitForEnemy hides them again
 * and runs it anew. Update compares the two static counters each frame, and completeCheck keeps
 * GameComplete to a single call per instance.
 */
using System.Collections;
using UnityEngine;

public class PlayerComePerLevel_Handler : MonoBehaviour
{
    private UIManager uiManager;
    private Pause pause;
    public GameObject[] playerToCome;
    private SoundController soundController;
    /// <summary>
    /// These counters are static, so every instance shares them. totalDeadEnemy is reset when a level
    /// starts and when the win fires.
    /// </summary>
    public static int totalDeadEnemy = 0;
    public static int totalEnemy = 0;
    /// <summary>
    /// Set to false once GameComplete is called so Update stops checking; nothing shown sets it
    /// back except Start.
    /// </summary>
    private bool completeCheck = true;

    // Use this for initialization
    void Start()
    {
        completeCheck = true;
        totalDeadEnemy = 0;
        uiManager = FindObjectOfType<UIManager>();
        pause = FindObjectOfType<Pause>();
        soundController = FindObjectOfType<SoundController>();
        for (int i = 0; i < playerToCome.Length; i++)
        {
            playerToCome[i].SetActive(false);
            // Ends as the last index, so with 4 entries totalEnemy is 3 and Update waits for 4
            // deaths; an empty array leaves the previous static value in place.
            totalEnemy = i;
        }
        StartCoroutine(WaitForNextPlayer());
        // The coroutine runs up to its first yield before this line, so only imgOnstart[0] is on
        // at this point.
        uiManager.imgOnstart[4].SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // totalEnemy + 1 is the entry count: with 4 entries, the win fires when totalDeadEnemy
        // reaches 4.
        if ((totalDeadEnemy == (totalEnemy + 1)) && completeCheck)
        {
            pause.GameComplete();
            completeCheck = false;
            totalDeadEnemy = 0;
        }
    }

    public void WaitForEnemy()
    {
        for (int i = 0; i < playerToCome.Length; i++)
        {
            if (playerToCome[i] != null)
            {
                playerToCome[i].SetActive(false);
                // Null entries are skipped, so totalEnemy ends as the index of the last non-null
                // entry.
                totalEnemy = i;
            }
        }
        // Does not reset totalDeadEnemy or completeCheck.
        StartCoroutine(WaitForNextPlayer());
    }

    IEnumerator WaitForNextPlayer()
    {
        uiManager.imgOnstart[0].SetActive(true);
        yield return new WaitForSeconds(1.0f);
        uiManager.imgOnstart[1].SetActive(true);
        yield return new WaitForSeconds(1.0f);
        uiManager.imgOnstart[1].SetActive(false);
        uiManager.imgOnstart[2].SetActive(true);
        yield return new WaitForSeconds(1.0f);
        uiManager.imgOnstart[2].SetActive(false);
        uiManager.imgOnstart[3].SetActive(true);
        yield return new WaitForSeconds(1.0f);
        uiManager.imgOnstart[3].SetActive(false);
        uiManager.imgOnstart[4].SetActive(true);
        yield return new WaitForSeconds(1.0f);
        uiManager.imgOnstart[0].SetActive(false);
        yield return new WaitForSeconds(1.0f);
        uiManager.imgOnstart[4].SetActive(false);
        uiManager.timerTxtEnable.SetActive(false);
        if (soundController != null)
        {
            soundController.BellSound();
        }
        // Entry 0 appears at once; each later entry k appears 5k seconds after the bell, e.g.
        // entry 2 at 10 s.
        for (int i = 0; i < playerToCome.Length; i++)
        {

            if (i == 0 && playerToCome[i] != null)
            {
                playerToCome[i].SetActive(true);
            }
            yield return new WaitForSeconds(5);
            if (playerToCome[i] != null)
            {
                playerToCome[i].SetActive(true);
            }
        }
    }
}
