/*
 * Fills one slide item: sets its main texture, then builds child images and labels under itemRoot
 * from a detail description. Each image is cloned from its own sprite template when that template
 * has a UISprite, otherwise from arrowTemplate. Each label is cloned from labelTemplate and then
 * gets its line limits and localization key. Children are named by list position, such as image_00
 * and image_01.
 */
using UnityEngine;

public class UISlidItem : MonoBehaviour
{
    public UITexture texture;
    public GameObject arrowTemplate;
    public GameObject labelTemplate;
    public GameObject itemRoot;
    public GameObject girl;
    /// <summary>
    /// Hides the texture and shows the girl object in its place.
    /// </summary>
    public void BeLasePic()
    {
        texture.gameObject.SetActive(false);
        girl.SetActive(true);
    }
    public void Set(Texture2D _texture, UISlidMgr.UISlidItemDetail detail)
    {
        texture.mainTexture = _texture;
        // A null detail leaves only the texture set and adds no children.
        if (detail == null)
        {
            return;
        }
        var images = detail.images;
        var labels = detail.labels;
        int index = 0;
        foreach (var image in images)
        {
            CreateImage(image, index);
            index++;
        }
        index = 0;
        foreach (var label in labels)
        {
            CreateLabel(label, index);
            index++;
        }
    }
    private void CreateImage(UISlidMgr.UISlidItemImage image, int index)
    {
        if (image == null)
        {
            return;
        }
        var itemTrans = itemRoot.transform;
        GameObject imageObj = null;
        if (image.spriteTemplate == null || image.spriteTemplate.GetComponent<UISprite>() == null)
        {
            imageObj = Instantiate(arrowTemplate) as GameObject;
        }
        else
        {
            imageObj = Instantiate(image.spriteTemplate) as GameObject;
        }
        if (imageObj == null)
        { 
            return; 
        }
        imageObj.name = "image_" + index.ToString("00");
        var trans = imageObj.transform;
        // The parent is set before the local values below, so position, scale and angles end up
        // relative to itemRoot.
        trans.parent = itemTrans;
        // An all-zero configured scale keeps the clone's own scale; any other value replaces it.
        if (image.localScal.x == 0 && image.localScal.y == 0 && image.localScal.z == 0)
        {
            trans.localScale = trans.localScale;
        }
        else
        {
            trans.localScale = image.localScal;
        }
        trans.localPosition = image.localPos;
        trans.localEulerAngles = image.localAngle;
    }
    private void CreateLabel(UISlidMgr.UISlidItemLabel label, int index)
    {
        if (label == null)
        {
            return;
        }
        var itemTrans = itemRoot.transform;
        var labelObj = Instantiate(labelTemplate) as GameObject;
        if (labelObj == null)
        {
            return;
        }
        labelObj.name = "label_" + index.ToString("00");
        var trans = labelObj.transform;
        trans.parent = itemTrans;
        if (label.localScal.x == 0 && label.localScal.y == 0 && label.localScal.z == 0)
        {
            trans.localScale = trans.localScale;
        }
        else
        {
            trans.localScale = label.localScal;
        }
        trans.localPosition = label.localPos;
        UILabel ulabel = trans.GetComponent<UILabel>();
        ulabel.lineWidth = label.lineWidth;
        ulabel.maxLineCount = label.maxLineNum;
 
        // Sets the key, then Localize applies that key's text to the cloned label.
        UILocalize ulocalize = trans.GetComponent<UILocalize>();
        ulocalize.key = label.localizeKey;
        ulocalize.Localize();
    }
}
