/*
 * Shows a controller help image as soon as it starts and, when any of the listed controller
 * buttons is pressed, closes the screen and calls LoginMgr.DoLogin. Show also writes 0 under
 * KEY_INIT_NIBIRU in PlayerPrefs. The image is picked from Resources by device type and current
 * language.
 */
using UnityEngine;
using com.belnera.smash.proto;
public class InitNibiruController: MonoBehaviour 
{
    public GameObject context;
    public UITexture nibiruController;
    public UILabel hintLabel;
    bool isShow = false;

    public const string KEY_INIT_NIBIRU = "InitNibiru";

    static private InitNibiruController s_instance;
    public static InitNibiruController Instance
    {
        get
        {
            return s_instance;
        }
    }

    private void Awake()
    {
        s_instance = this;
    }
    void Start()
    {
        Show();
    }

    public void Show()
    {
        PlayerPrefs.SetInt(KEY_INIT_NIBIRU, 0);
        if (context.activeSelf==false) context.SetActive(true);
        ShowNibiruController();
        isShow = true;
    }

    public void Hide()
    {
        isShow = false;
        TUIScreenMgr.Instance.CloseCurrentScreen(false, null);
        LoginMgr.Instance.DoLogin(0.5f);
    }

    private void ShowNibiruController()
    {
        string language = Localization.instance.currentLanguage;
        // For example, Images/ControlHelp_<type>_English; if no such resource exists,
        // Resources.Load returns null and the texture is cleared.
        string resPath = "Images/ControlHelp_" + Devices.Type.Nibiru + "_" + language;
        Texture2D helpPic = Resources.Load(resPath, typeof(Texture2D)) as Texture2D;
        nibiruController.mainTexture = helpPic;
    }

    void Update()
    {
        // Input is ignored before Show and after Hide.
        if (!isShow) { return; }

        
        if (ControllerMgr.GetButtonDown(24)
            || ControllerMgr.GetButtonDown(3)
            || ControllerMgr.GetButtonDown(2)
            || ControllerMgr.GetButtonDown(23)
            || ControllerMgr.GetButtonDown(9)
            || ControllerMgr.GetButtonDown(10)
            || ControllerMgr.GetButtonDown(12)
            || ControllerMgr.GetButtonDown(13)
            || ControllerMgr.GetButtonDown(0)
            || ControllerMgr.GetButtonDown(1))
        {
            OnClick();
        }
    }

    void OnClick()
    {
        Hide();
    }
}
