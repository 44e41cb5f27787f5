/*
 * Each time it is enabled, it shows all three element objects if either the elemental tutorial
 * flag or the special-equipped flag is set, and hides all three otherwise. The flags are read only
 * here, so a flag set while the object is active takes effect on the next enable.
 */
using UnityEngine;

public class ShowElementIcon : MonoBehaviour
{

    public GameObject elementCommon;
    public GameObject elementPitFight;
    public GameObject elementPitFight2;

    void OnEnable()
    {
        if (PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.ElementalTutorial) ||
            PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.SkillTree_Special_Equipped))
        {
            elementCommon.gameObject.SetActive(true);
            elementPitFight.gameObject.SetActive(true);
            elementPitFight2.gameObject.SetActive(true);
        }
        else
        {
            elementCommon.gameObject.SetActive(false);
            elementPitFight.gameObject.SetActive(false);
            elementPitFight2.gameObject.SetActive(false);
        }
    }
}
