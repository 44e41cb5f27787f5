/*
 * Drives the loading screen. A static SetLoadingOperation overload takes either an AsyncOperation
 * with a title or an ITask. It fills the defender plate from PlayerDataMgr and the attacker plate
 * from FightMgr, shows the progress bar and clears loadingAnimationComplete. Each frame, Update
 * reads progress and text from the task first, otherwise from the operation. When progress reaches
 * 1 while animationIsPlayed is set, it drops both sources and resets that flag. Preview textures
 * are handed in statically beforehand and destroyed when the object is disabled.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
    public UILabel loadingLable;
    public LoadingSlider loadingSlider;
    public UITexture defenderTexture;
    public UITexture attackerTexture;
    GameObject progressBar;
    private AsyncOperation loadingOperation;
    private ITask m_task;
    private string m_title;
    public GameObject attackerPlate;
    public GameObject defenderPlate;
    public UITexture iconHover;
    public GameObject welcomePlate;
    public static string s_spritePrefix = "character_";
    private static Loading _instance;
    private static Texture s_defTexture;
    private static Texture s_atkTexture;

	/// <summary>
	/// Static flags shared with other scripts; animationIsPlayed gates both the slider updates and
	/// the reset at full progress.
	/// </summary>
	public static bool loadingAnimationComplete = true;
	public static bool animationIsPlayed = false;

    private void Awake()
    {
        _instance = this;
        // The progress bar is the slider's parent object; it is switched on by
        // SetLoadingOperation.
        progressBar = loadingSlider.transform.parent.gameObject;
    }

    private void InitUI()
    {
        FightPlayerInfo player = FightMgr.Instance.Opponent;
        defenderTexture.mainTexture = s_defTexture;
        attackerTexture.mainTexture = s_atkTexture;

        Transform defenderUserPlate = defenderPlate.transform.FindChild("UserPlate");
        Transform defenderAniformPlate = defenderPlate.transform.FindChild("AniformPlate");
        Transform attackUserPlate = attackerPlate.transform.FindChild("UserPlate");
        Transform attackAniformPlate = attackerPlate.transform.FindChild("AniformPlate");
		Transform attackerGuardianLabel = attackerPlate.transform.FindChild("GuardianLabel");


        defenderUserPlate.GetComponent<UserPlate>().SetUserInfo(PlayerDataMgr.Instance.UserName, PlayerDataMgr.Instance.UserIcon, 0);
        defenderAniformPlate.GetComponent<AniformInfo>().Refresh(PlayerDataMgr.Instance.CurrentCharacterWrapper);
        attackUserPlate.GetComponent<UserPlate>().SetUserInfo(player.ownerName, FightMgr.Instance.OpponentInfo.ownerIcon, 1);
        
        // The opponent's social icon is shown only when socialOpenId is non-empty and a local
        // texture exists under ownerId plus "_player"; otherwise it is hidden.
        if (FightMgr.Instance.OpponentInfo.socialOpenId != null && FightMgr.Instance.OpponentInfo.socialOpenId  != string.Empty)
        {
            Texture2D iconTexture = SocialNetworkClient.Instance.GetLocalTexture(FightMgr.Instance.OpponentInfo.ownerId + "_player");
            if (iconTexture != null)
            {
                iconHover.gameObject.SetActive(true);
                iconHover.mainTexture = iconTexture;
            }

            else
            {
                iconHover.gameObject.SetActive(false);
            }
        }
        else
        {
            iconHover.gameObject.SetActive(false);
        }

        attackAniformPlate.GetComponent<AniformInfo>().Refresh(player.character);

		GuardianUISet(attackUserPlate, attackerGuardianLabel);
    }


	private void GuardianUISet(Transform ownerInfo,Transform attackerGuardianLabel)
	{
		GameObject attackerInfo = ownerInfo.gameObject;
		OpponentInfo playerInfo = FightMgr.Instance.OpponentInfo;
		
		
		bool isGuardian = playerInfo.isGuardian;

		// The guardian label starts hidden. A guardian opponent hides the user plate and shows the
		// label; otherwise the plate is shown at its parent's origin.
		attackerGuardianLabel.gameObject.SetActive(false);

		if (isGuardian)
		{
			attackerInfo.SetActive(false);
			attackerGuardianLabel.gameObject.SetActive(true);
		}
		else
		{
			attackerInfo.SetActive(true);
			attackerInfo.transform.localPosition = Vector3.zero;
		}
		
	}

    
    void Update()
    {
        UpdateLoadingProgress();
    }

    /// <summary>
    /// A task takes precedence over an operation; with neither, progress is 1.
    /// </summary>
    private float GetProgress()
    {
        if (m_task != null)
        {
            return m_task.Progress;
        }
        else if(loadingOperation != null)
        {
            return loadingOperation.progress;
        }
        return 1;
    }

    /// <summary>
    /// The title is used only for an AsyncOperation; with neither source, the text is empty.
    /// </summary>
    private string GetDescription()
    {
        if (m_task != null)
        {
            return m_task.Description;
        }
        else if (loadingOperation != null)
        {
            return m_title;
        }
        else return string.Empty;
    }

    private void UpdateLoadingProgress()
    {
        float progress = GetProgress();
        string description = GetDescription();
        
        // The slider and label change only while the slider is active and animationIsPlayed is
        // true.
        if (loadingSlider.gameObject.activeSelf && animationIsPlayed)
        {
            loadingSlider.sliderValue = progress;
            loadingLable.text = description;
        }


        // An exact comparison, so progress must reach exactly 1 before the sources are dropped.
        if (progress == 1f && animationIsPlayed)
        {
			m_task = null;
			loadingOperation = null;
			animationIsPlayed = false;
        }

    }

    void OnDisable()
    {
        // The UI references are cleared first so they do not point at textures about to be
        // destroyed. Destroying with allowDestroyingAssets true removes the textures handed to
        // SetPreviewTextures.
        defenderTexture.mainTexture = null;
        attackerTexture.mainTexture = null;

        if (s_defTexture != null)
        {
            DestroyImmediate(s_defTexture, true);
            s_defTexture = null;
        }

        if (s_atkTexture != null)
        {
            DestroyImmediate(s_atkTexture, true);
            s_atkTexture = null;
        }
    }

    public static void StopLoading()
    {
        LoadingAnimMgr.Instance.HideMe();
    }

    public static void SetLoadingOperation(AsyncOperation operation, string title)
    {
		// Ignored until a Loading instance has run Awake.
		if (_instance == null)
			return;


        _instance.m_title = title;
        _instance.loadingOperation = operation;
        _instance.InitUI();

        NGUITools.SetActive(_instance.progressBar, true);
        _instance.UpdateLoadingProgress();

		loadingAnimationComplete = false;
    
    }

    public static void SetLoadingOperation(ITask task)
    {
		if (_instance == null)
			return;
		

		
        _instance.m_task = task;

        // The progress bar is switched on only when Awake found it.
        if (_instance.progressBar != null)
            NGUITools.SetActive(_instance.progressBar, true);

        _instance.InitUI();
        _instance.UpdateLoadingProgress();

		loadingAnimationComplete = false;
    }



    /// <summary>
    /// Needs an awoken instance; the welcome plate and the two fighter plates are shown exclusively
    /// of each other.
    /// </summary>
    public static void SetWelcomeActive(bool active)
    {
        _instance.welcomePlate.SetActive(active);
        _instance.attackerPlate.SetActive(!active);
        _instance.defenderPlate.SetActive(!active);
    }

    /// <summary>
    /// Only stores the textures; InitUI applies them on the next SetLoadingOperation, and OnDisable
    /// destroys them.
    /// </summary>
    public static void SetPreviewTextures(Texture playerPreviewTexture, Texture opponentPreviewTexture)
    {
        s_defTexture = playerPreviewTexture;
        s_atkTexture = opponentPreviewTexture;
    }
}
