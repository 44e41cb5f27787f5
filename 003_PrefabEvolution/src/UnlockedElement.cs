/*
 * Fills one unlocked-element entry with an icon from the given atlas and a label, using the type
 * flag to swap between the plain background and a width-scaled type frame.
 */
using UnityEngine;
public class UnlockedElement : MonoBehaviour
{
    public GameObject typeFrame;

    public GameObject background;



    public UILabel label;

    public UISprite iconSprite;

    public void SetElementUI(bool type,string icon,string labelContent,UIAtlas atlas,float width)
    {

        this.iconSprite.atlas = atlas;
        UIUtil.SetSprite(this.iconSprite, icon);

        this.label.text = labelContent;

        background.SetActive(!type);

        if (typeFrame != null)
        {
            typeFrame.SetActive(type);

            if (type)
            {
                Vector3 v=typeFrame.transform.localScale;

                v.x = width;

                typeFrame.transform.localScale = v;
            }
        }

        // These offsets are added to the current positions, so each call with type true moves the
        // icon up 15 and the label up 15 and right 10 again.
        if (type)
        {
            Vector3 v = this.iconSprite.transform.localPosition;

            v.y += 15.0f;

            this.iconSprite.transform.localPosition = v;



            v = this.label.transform.localPosition;

            v.y += 15.0f;

            v.x = v.x + 10;

            this.label.transform.localPosition = v;
        }


    }
}
