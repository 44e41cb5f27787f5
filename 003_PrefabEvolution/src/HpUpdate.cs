/*
 * Shows the current character's HP slider and the time left until HP is full, refreshing at most
 * once per m_updateInterval seconds while recovering. When HP reaches full, UpdateUI hides the buy
 * button, shows the HP value and stops updating until Update sees HP below full again.
 */
using UnityEngine;

public class HpUpdate : MonoBehaviour
{
    public GameObject buttonHPBuy;

    /// <summary>
    /// update interval in sec
    /// </summary>
    public float m_updateInterval = 1;

    /// <summary>
    /// hp refilled per sec
    /// </summary>
    float m_refillTimeSpeed = 1;

    float m_nextUpdateTime;

    public UISlider uiSlider;

    public UILabel restHpRefillTime;
    public UILabel hpLabel;

    bool isRecovering = true;

    void OnEnable()
    {
        UpdateUI();
    }

    void Update()
    {
        CharacterDataWrapper currentCharacterWrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        if (currentCharacterWrapper == null)
        {
            return;
        }
        // Truncation makes this 1 only at full HP for rates up to 1, so any lower HP resumes
        // updates and clears the HP label.
        int HPRate = (int)currentCharacterWrapper.HPRate;
        if (HPRate < 1)
        {
            isRecovering = true;
            if (hpLabel.text != string.Empty)
            {
                hpLabel.text = string.Empty;
            }
        }

        if (!isRecovering)
        {
            return;
        }

        if (m_nextUpdateTime >= Time.time)
        {
            return;
        }

        UpdateUI();
    }

    public void UpdateUI()
    {
        CharacterDataWrapper currentCharacterWrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        if (currentCharacterWrapper == null)
        {
            return;
        }
        m_nextUpdateTime = Time.time + m_updateInterval;
        // Missing HP divided by the refill speed of 1 HP per second, e.g. 125 missing HP gives 125
        // s.
        float sec = ((currentCharacterWrapper.runtime.properties.totalHP
            - currentCharacterWrapper.runtime.hp) / m_refillTimeSpeed);

        restHpRefillTime.text = ParseTimeString(sec);

        uiSlider.sliderValue = currentCharacterWrapper.HPRate;
        // At full HP the countdown is cleared and updates stop.
        if ((int)(currentCharacterWrapper.HPRate) == 1)
        {
            sec = 0;
            restHpRefillTime.text = string.Empty;
            uiSlider.sliderValue = 1;
            if (buttonHPBuy != null)
            {
                buttonHPBuy.SetActive(false);
            }
            isRecovering = false;
            hpLabel.text = "HP " + currentCharacterWrapper.HP;
            return;
        }
    }

    /// <summary>
    /// Formats seconds as minutes:seconds, e.g. 125 gives "2:05" and 42.4 gives "0:42".
    /// </summary>
    string ParseTimeString(float time)
    {
        string retVal = string.Empty;
        if (time >= 60)
        {
            retVal = ((int)(time / 60)) + ":"
                + ((time % 60).ToString("00"));
            return retVal;
        }

        retVal = "0:" + Mathf.RoundToInt(time).ToString("00");
        return retVal;
    }
}
