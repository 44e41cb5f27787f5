using System.IO;
using UnityEngine;

/// <summary>
/// Unity's part in place of the renderer: what the player would see, as text. The screens shown
/// now (TUIScreenMgr; the current one marked), or in a scene without screens its root objects,
/// and under each its active widgets by path (the screen's name, then the objects under it): a
/// label's text, a sprite's or texture's name (and how much of a filled sprite shows), an input's value, a checkbox's and a slider's state, a popup
/// list's selection, the animations a model plays and the materials it is drawn with, and whether a
/// button (an object with a collider) takes taps. An object scaled to nothing is not seen, nor what lies under it.
/// Then a lesson's grey-out (UIGreyOut), with the object its hole leaves free.
/// </summary>
public static class ScreenView
{
    public static void Print(TextWriter output)
    {
        TUIScreenMgr mgr = TUIScreenMgr.Instance;
        if (mgr == null)
        {
            foreach (Transform root in Object.FindObjectsOfType(typeof(Transform)))
            {
                StringWriter shown = new StringWriter();
                if (root.parent == null)
                {
                    PrintObject(shown, root, root.name);
                }
                if (shown.GetStringBuilder().Length > 0)
                {
                    output.WriteLine("== " + root.name);
                    output.Write(shown.ToString());
                }
            }
            return;
        }
        UIObjects.UIScreen current = mgr.GetCurrentScreen();
        foreach (UIObjects.UIScreenCfg cfg in mgr.screens)
        {
            if (cfg.mainElement == null || !cfg.mainElement.activeInHierarchy)
            {
                continue;
            }
            output.WriteLine("== " + cfg.screen + (cfg.screen == current ? " (current)" : ""));
            PrintObject(output, cfg.mainElement.transform, cfg.screen.ToString());
        }
        UIGreyOut greyOut = UIGreyOut.s_instance;
        UIWidget free = greyOut != null && greyOut.gameObject.activeInHierarchy ? greyOut.hole.GetComponent<UIAnchor>().widgetContainer : null;
        if (free != null)
        {
            output.WriteLine("== DialogGreyOut\n  DialogGreyOut/Hole  over " + free.transform.parent.name + "/" + free.name);
        }
    }

    /// <summary>
    /// The object a path names: a shown screen's name and the path under it, or else a path from
    /// a root object of the scene; its last name may instead be the text a child's label shows
    /// (the items of a drop-down are all "Label"). Null where it names nothing active.
    /// </summary>
    public static GameObject Find(string path)
    {
        GameObject found = FindByName(path);
        int slash = path.LastIndexOf('/');
        GameObject parent = found == null && slash > 0 ? FindByName(path.Substring(0, slash)) : null;
        for (int i = 0; parent != null && i < parent.transform.childCount; i++)
        {
            Transform child = parent.transform.GetChild(i);
            UILabel label = child.GetComponent<UILabel>();
            if (child.gameObject.activeInHierarchy && label != null && label.text == path.Substring(slash + 1))
            {
                return child.gameObject;
            }
        }
        return found;
    }

    static GameObject FindByName(string path)
    {
        string[] parts = path.Split(new char[] { '/' }, 2);
        TUIScreenMgr mgr = TUIScreenMgr.Instance;
        if (mgr != null)
        {
            foreach (UIObjects.UIScreenCfg cfg in mgr.screens)
            {
                if (cfg.mainElement == null || !cfg.mainElement.activeInHierarchy || cfg.screen.ToString() != parts[0])
                {
                    continue;
                }
                if (parts.Length == 1)
                {
                    return cfg.mainElement;
                }
                Transform found = cfg.mainElement.transform.Find(parts[1]);
                return found != null && found.gameObject.activeInHierarchy ? found.gameObject : null;
            }
        }
        return GameObject.Find(path);
    }

    static void PrintObject(TextWriter output, Transform transform, string path)
    {
        string shown = Describe(transform.gameObject);
        if (shown.Length > 0)
        {
            output.WriteLine("  " + path + shown);
        }
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject.activeSelf && child.localScale.x != 0f && child.localScale.y != 0f)
            {
                PrintObject(output, child, path + "/" + child.name);
            }
        }
    }

    static string Describe(GameObject go)
    {
        string shown = "";
        UILabel label = go.GetComponent<UILabel>();
        if (label != null && label.enabled)
        {
            shown += "  \"" + label.text + "\"";
        }
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite != null && sprite.enabled && !string.IsNullOrEmpty(sprite.spriteName))
        {
            shown += "  sprite " + sprite.spriteName;
            if (sprite.fillAmount < 1f)
            {
                shown += " fill " + sprite.fillAmount.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        UITexture texture = go.GetComponent<UITexture>();
        if (texture != null && texture.enabled && texture.mainTexture != null)
        {
            shown += "  texture " + texture.mainTexture.name;
        }
        UIInput input = go.GetComponent<UIInput>();
        if (input != null)
        {
            shown += "  input \"" + input.text + "\"";
        }
        UICheckbox checkbox = go.GetComponent<UICheckbox>();
        if (checkbox != null)
        {
            shown += checkbox.isChecked ? "  [x]" : "  [ ]";
        }
        UISlider slider = go.GetComponent<UISlider>();
        if (slider != null)
        {
            shown += "  slider " + slider.sliderValue.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
        }
        UIPopupList list = go.GetComponent<UIPopupList>();
        if (list != null)
        {
            shown += "  list \"" + list.selection + "\"";
        }
        Animation animation = go.GetComponent<Animation>();
        if (animation != null)
        {
            foreach (AnimationState state in animation)
            {
                shown += state.enabled ? "  playing " + state.name : "";
            }
        }
        Renderer renderer = go.GetComponent<Renderer>();
        if (renderer != null && renderer.materials.Length > 0)
        {
            shown += "  materials";
            foreach (Material material in renderer.materials)
            {
                shown += (shown.EndsWith("materials") ? " " : ", ") + (material != null ? material.name : "none");
            }
            shown += renderer.useLightProbes ? ", light probes" : "";
        }
        Collider collider = go.GetComponent<Collider>();
        if (collider != null)
        {
            UIButton button = go.GetComponent<UIButton>();
            bool enabled = collider.enabled && (button == null || button.isEnabled);
            shown += enabled ? "  [button]" : "  [button, disabled]";
        }
        return shown;
    }
}
