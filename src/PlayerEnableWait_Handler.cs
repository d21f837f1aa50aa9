/*
 * Plays the same six-second countdown on the UI's start images, then activates the first entry of
 * total_Player, but only when Constant.SelectedLevel is 1, and hides the timer text.
 */
using System.Collections;
using UnityEngine;

public class PlayerEnableWait_Handler : MonoBehaviour
{
    public GameObject[] total_Player;

    private UIManager uiManager;
    // Use this for initialization
    void Start()
    {
        uiManager = FindObjectOfType<UIManager>();
        StartCoroutine(EnablePlayerAfterCountdown());
    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator EnablePlayerAfterCountdown()
    {
        // imgOnstart[0] stays on for five seconds while 1 to 4 show in turn one second each; 4
        // then lingers one more second alone.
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

        // On any other level no entry is activated here.
        if (Constant.SelectedLevel == 1)
        {
            total_Player[0].SetActive(true);
        }
        uiManager.timerTxtEnable.SetActive(false);
    }
}
