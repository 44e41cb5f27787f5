/*
 * Lays out and fills six intro labels for the current localization language. The position set and
 * the text padding depend on whether the localized Language entry reads English or Chinese; any
 * other value leaves the labels untouched.
 */
using UnityEngine;

public class IntroLabelSort : MonoBehaviour {
    public UILabel[] labels;
    public Transform[] englishPosiitons;
    public Transform[] chinesePosition;
    void OnEnable()
    {
        if (Localization.Localize("Language").Equals("English"))
        {
            SetLabelPositions(englishPosiitons);
            SetEnglishLabels();
        }
        else if (Localization.Localize("Language").Equals("Chinese"))
        {
            SetLabelPositions(chinesePosition);
            SetChineseLabels();
        }
    }    
    
    void SetLabelPositions(Transform[] posiitons)
    {
        // Copies positions by index, so the position array needs at least as many entries as there
        // are labels.
        for (int labelnumber = 0; labelnumber < labels.Length; labelnumber++)
        {
            labels[labelnumber].transform.localPosition = posiitons[labelnumber].localPosition;
        }
    }
        
       
    void SetEnglishLabels()
    {
        // The first and third texts get trailing spaces, with lengths that differ per language;
        // indexes 0 to 5 must exist.
        labels[0].text = Localization.Localize("First_Launch_Into_1") + "                  ";
        labels[1].text = Localization.Localize("First_Launch_Into_2");
        labels[2].text = Localization.Localize("First_Launch_Into_3") + "               ";
        labels[3].text = Localization.Localize("First_Launch_Into_4");
        labels[4].text = Localization.Localize("First_Launch_Into_5");
        labels[5].text = Localization.Localize("First_Launch_Into_6");

    }
    void SetChineseLabels()
    {
        // Uses the same keys as the English version; only the padding on labels 0 and 2 differs.
        labels[0].text = Localization.Localize("First_Launch_Into_1") + "               ";
        labels[1].text = Localization.Localize("First_Launch_Into_2");
        labels[2].text = Localization.Localize("First_Launch_Into_3") + "         ";
        labels[3].text = Localization.Localize("First_Launch_Into_4");
        labels[4].text = Localization.Localize("First_Launch_Into_5");
        labels[5].text = Localization.Localize("First_Launch_Into_6");
    }
}
