/*
 * Boots the client and stays alive as a singleton. Awake reads the text config and starts part 1,
 * which sets fonts, loads the bundled game config, connects the network client and sends the
 * version request. HandleVersionRsp then follows a redirect, self-updates, quits, or starts part
 * 2. Part 2 updates and preloads asset bundles, reloads configs, loads the data managers and
 * starts the login. The class also turns network and fight events into ClientStateMachine
 * triggers, and checks for updates after a long pause.
 */
using System;
using System.Collections;
using UnityEngine;
using com.belnera.smash.proto;

public class GameCore : MonoBehaviour
{
	public GameConfiguration gameConfig;
	public ClientStateMachine.State clientState;
	public AudioSource loopAudio;
	public UIFont fontNormal;
	public UIFont fontBoldNormal;
	public UIFont fontLarge;
	public UIFont fontBoldLarge;
	public UIFont fontIntro;
	public UIFont fontIntroBoldItalic;
	
	/// <summary>
	/// Set by LoadFightConfig during part 2; null before that.
	/// </summary>
	private FightConfiguration m_fightConfig;
	private float m_nextCheckUpdateTime;
	/// <summary>
	/// The config assigned in the Inspector. It is kept after gameConfig is swapped for the bundle
	/// copy by LoadGameConfig.
	/// </summary>
	private GameConfiguration m_buildinGameConfig;
	private string m_version;
	private string m_buildName;
	private string m_buildDescription;
	private string m_serverAddress;
	private string m_assetAddress;
	private string m_assetFormat;
	
	const string KEY_INTRO_VIDEO_PLAYED = "IntroVideoPlayed";
	const int BUILD_DESC_MARGIN = 15;
	
	static GameCore s_instance;
	
	static string[] PRELOAD_ASSETBUNDLES = {
		"chaos", "buffs", "genes", "combos", "abilities", "skilltrees", "locals", "fonts", "sounds", "previews"
	};
	
	public static GameCore Instance { get { return s_instance; } }
	/// <summary>
	/// Static accessors return null when no instance exists. FullVersionString and AssetAddress
	/// require Awake to have run.
	/// </summary>
	public static FightConfiguration FightCfg { get { return Instance != null ? Instance.fightConfig : null; } }
	public FightConfiguration fightConfig { get { return m_fightConfig; } }
	public static string BuildName { get { return s_instance != null ? s_instance.m_buildName : null; } }
	public static string Version { get { return s_instance != null ? s_instance.m_version : null; } }
	public static string FullVersionString { get { return string.Format("{0}_{1}_{2}", s_instance.m_buildName, s_instance.m_version, ResourceMgr.Instance.CurrentVersion); } }
	public static string AssetAddress { get { return s_instance.m_assetAddress; } }
	
	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
			// Lets the device sleep while paused; resuming prevents sleep again.
			SleepTimeoutHelper.RestoreSleepTimeout();
			
			// Zero means no check is scheduled, and an existing deadline is kept across repeated
			// pauses. For example, with interval 600, a pause at t = 100 sets the deadline to 700.
			// Resuming at 650 does nothing, while resuming at 800 clears the deadline and runs the
			// check.
			if (m_nextCheckUpdateTime == 0)
				m_nextCheckUpdateTime = Time.realtimeSinceStartup + Config.checkForUpdateInterval;
		}
		else
		{
			SleepTimeoutHelper.PreventSleepTimeout();

			if (m_nextCheckUpdateTime > 0 && Time.realtimeSinceStartup > m_nextCheckUpdateTime)
			{
				m_nextCheckUpdateTime = 0;
				StartCoroutine(CheckForUpdate());
			}
		}
	}
	
	IEnumerator CheckForUpdate()
	{
		yield return StartCoroutine(ResourceMgr.CheckForUpdate());
		
		if (ResourceMgr.NeedUpdate)
		{
			// Confirming the message quits the app.
			MessageBox.Show(
				Localization.Localize("DIALOG_UPDATE_REQUIRED_MSG"),
				Localization.Localize("DIALOG_UPDATE_REQUIRED_TITLE"),
				OnUpdateRequiredConfirmed);
		}
	}
	
	void OnUpdateRequiredConfirmed()
	{
		Application.Quit();
	}
	
	void Awake()
	{
		// Set first so the static accessors work for everything started below.
		s_instance = this;
		
		DontDestroyOnLoad(gameObject);
		
		ProceduralMaterial.substanceProcessorUsage = ProceduralProcessorUsage.All;
		SleepTimeoutHelper.PreventSleepTimeout();
		
		m_buildinGameConfig = gameConfig;
		// Built before anything reads configCache from the built-in config.
		m_buildinGameConfig.BuildConfigCache();
		
		// Addresses and version come from the text config, not from GameConfiguration. The server
		// address may later be replaced by a redirect.
		m_version = TxtCfgLoader.Get("version");
		m_buildName = TxtCfgLoader.Get("build_name");
		m_buildDescription = TxtCfgLoader.Get("build_desc");
		m_serverAddress = TxtCfgLoader.Get("game_server");
		m_assetAddress = TxtCfgLoader.Get("asset_server");
		m_assetFormat = TxtCfgLoader.Get("asset_format");
		
		// Part 2 only starts after the version response arrives.
		StartCoroutine("InitializeProcessPart1");
	}
	
	void Start()
	{
		// Version and smart-login request failures share one retry prompt; all other failures go
		// to HandleNetworkClientError.
		NetworkClient.Instance.onError += HandleNetworkClientError;
		NetworkClient.Instance.RegisterErrorHandler(MessageId.VERSION_REQ, HandleVersionReqError);
		NetworkClient.Instance.RegisterErrorHandler(MessageId.LOGIN_SMART_REQ, HandleVersionReqError);
		NetworkClient.Instance.RegisterErrorHandler(MessageId.GP_ITEM_BUY_REQ, PlayerDataMgr.Instance.HandleGpItemBuyErr);
		NetworkClient.Instance.RegisterErrorHandler(MessageId.GP_ITEM_USE_REQ, PlayerDataMgr.Instance.Inventory.HandleGpItemUseErr);
		NetworkClient.Instance.onBegin += OnNetworkMessageBegin;

		FightMgr.Instance.onFightReady += HandleFightReady;
		FightMgr.Instance.onFightUnload += HandleFightUnload;
	}
	
	void Update()
	{
		// Copies the state machine's current state into a serialized field every frame.
		clientState = ClientStateMachine.Instance.CurrentState;
		PlayerDataMgr.Instance.Update();
	}
	
	public static GameConfiguration Config { get { return s_instance == null ? null : s_instance.gameConfig; } }
	public static GameConfiguration BuildinConfig { get { return s_instance == null ? null : s_instance.m_buildinGameConfig; } }
	
	public void Exit()
	{
		Application.Quit();
	}
	
	public void RequestVersionInternal()
	{
		VersionReq req = new VersionReq();
		// The protocol number is sent together with the build's version and name.
		req.protocolVersion = 25;
		req.gameVersion = m_version;
		req.buildName = m_buildName;
		
		MessageBody body = new MessageBody();
		body.version_req = req;
		
		NetworkClient.RequestServer(MessageId.VERSION_REQ, body, BusyIndicator.Mode.None, 1, 15f, false);
	}
	
	void HandleVersionReqError(NetworkClient.RequestInfo request)
	{
		// Retrying resends the same request info.
		MessageBox.ShowForNetworkRetry(OnVersionReqErrorRetryPrompt, request);
	}

	void OnVersionReqErrorRetryPrompt(object passby)
	{
		NetworkClient.RequestServer(passby as NetworkClient.RequestInfo);
	}

	public void HandleVersionRsp(Message msg)
	{
		// A failed or empty version response does not block startup; initialization continues.
		if (msg.head.error_code != ErrorCode.SUCCESS || msg.body.version_rsp == null)
		{
			InitializeProcess();
			return;
		}
		
		var versionRsp = msg.body.version_rsp;

		var redirectServer = versionRsp.redirectServerSpecified ? versionRsp.redirectServer : null;
		
		// Only a non-empty, different address triggers a redirect, after which the version request
		// is repeated against it. Comparing with the current address keeps a repeated redirect to
		// the same server from looping.
		if (!string.IsNullOrEmpty(redirectServer) && redirectServer != m_serverAddress)
		{
			m_serverAddress = redirectServer;
			NetworkClient.Instance.Initialize(m_serverAddress);
			
			RequestVersionInternal();
			return;
		}

		var newVersion = versionRsp.gameVersion;
		
		var newDownloadUrl = versionRsp.downloadUrlSpecified ? versionRsp.downloadUrl : null;
		// The update is forced only when the flag is present and equals 1.
		var forceUpdate = versionRsp.forcedSpecified && versionRsp.forced == 1;
		var newChecksum = versionRsp.checksum;
		
		bool isSelfUpdate = TxtCfgLoader.GetBool("self_update", false);
		// On a forced update, self-update runs when enabled and a URL exists; otherwise a message
		// is shown whose close quits the app.
		if (forceUpdate)
		{
			if (isSelfUpdate && !String.IsNullOrEmpty(newDownloadUrl))
			{
				SelfUpdate(newDownloadUrl, true, newVersion, newChecksum);
				return;
			}
				
			MessageBox.Show(Localization.Localize("Version_ProtocolInvalid_Msg"), Localization.Localize("Version_ProtocolInvalid_Title"), OnInvalidProtocolClosed);
			return;
		}

		// An optional update self-updates only when enabled; otherwise startup continues on the
		// current version. When the versions match or no URL is given, any previously downloaded
		// package is deleted.
		if (m_version != newVersion && !string.IsNullOrEmpty(newDownloadUrl))
		{
			if (isSelfUpdate)
			{
				SelfUpdate(newDownloadUrl, false, newVersion, newChecksum);
				return;
			}
		}
		else
		{
			CleanSelfUpdate();
		}

		InitializeProcess();
	}
	
	void SelfUpdate(string downloadUrl, bool forceUpdate, string serverVersion, string crcCode)
	{
		// InitializeProcess is passed as the download's continuation callback.
		DownloadManager.DownloadRequeset(downloadUrl, serverVersion, forceUpdate, InitializeProcess, crcCode);
	}
	
	void CleanSelfUpdate()
	{
		DownloadManager.DeleteApk();
	}
	
	void InitializeProcess()
	{
		StartCoroutine("InitializeProcessPart2");
	}
	
	void OnInvalidProtocolClosed()
	{
		Exit();
	}
	
	public static void HandleNetworkClientError(NetworkClient.RequestInfo request)
	{
		// Re-enables UI input that the controller filter had blocked, so the retry prompt can be
		// used.
		if(AbstractController.filterMode == AbstractController.FilterMode.Allow && ControllerMgr.Instance != null)
		{
			TUIScreenMgr.EnableOperation();
			ControllerMgr.CloseKeyFilter();
		}
		
		NetworkClient.Instance.OnPromptForError();
		MessageBox.ShowForNetworkRetry(OnNetworkClientErrorRetryPrompt, request);
	}
	
	static void OnNetworkClientErrorRetryPrompt(object passby)
	{
		NetworkClient.RequestServerAgain(passby as NetworkClient.RequestInfo);
	}
	
	/// <summary>
	/// Returns null if the front UI camera object or the prefab is missing. Otherwise the prefab
	/// instance is added as a child of that camera object.
	/// </summary>
	GameObject CreateScreenUpdate()
	{
		GameObject obj = GameObject.Find("CameraForUI(Front)");
		if (obj == null)
			return null;
		
		GameObject pref = Resources.Load("ScreenUpdate", typeof(GameObject)) as GameObject;
		if (pref == null)
			return null;
		
		GameObject screenUpdate = NGUITools.AddChild(obj, pref);
		return screenUpdate;
	}
	
	void SetFonts(string language)
	{
		string cfgName = language;
		
		// Needs the "fonts" bundle loaded. Part 1 loads it around the first call, and part 2
		// relies on the preload list. A missing font config leaves the current fonts as they are.
		FontConfiguration font = ResourceMgr.Load("fonts", cfgName, typeof(FontConfiguration)) as FontConfiguration;
		if (font == null)
			return;
		
		SetFont(fontNormal, font.normal);
		SetFont(fontBoldNormal, font.boldNormal);
		SetFont(fontLarge, font.large);
		SetFont(fontBoldLarge, font.boldLarge);
		SetFont(fontIntro, font.intro);
		SetFont(fontIntroBoldItalic, font.introBoldItalic);
	}
	
	void SetFont(UIFont font, UIFont replacement)
	{
		// Null entries keep the existing font. The replacement redirects everything drawn with the
		// reference font.
		if (font != null && replacement != null)
			font.replacement = replacement;
	}
	
	void CreateModules()
	{
		// Uses the current gameConfig, which by this point is the bundle copy. Prefabs that fail
		// to load are skipped.
		foreach (var module in gameConfig.modules)
		{
			var modulePref = Resources.Load(module, typeof(GameObject)) as GameObject;
			
			if (modulePref == null)
				continue;

			var moduleObj = Instantiate(modulePref) as GameObject;
			if (moduleObj == null)
				continue;
			
			// Parented under this persistent object, so the modules survive scene changes.
			moduleObj.transform.parent = this.transform;
		}
	}
	
	IEnumerator InitializeProcessPart1()
	{
		ResourceMgr.Create();
		
		// Loaded under the "GameInit" tag and unloaded once the fonts are set.
		yield return StartCoroutine(ResourceMgr.LoadAssetBundle("locals", "GameInit"));
		yield return StartCoroutine(ResourceMgr.LoadAssetBundle("fonts", "GameInit"));
		
		string language = CheckLocalization.Check();
		SetFonts(language);
		
		ResourceMgr.UnloadAssetBundle("locals", "GameInit");
		ResourceMgr.UnloadAssetBundle("fonts", "GameInit");
		
		// Waits one frame before switching to the initializing screen.
		yield return new WaitForEndOfFrame();

		TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.Initializing, false);
		LogoImgMgr.DisplayLogo(true);
		yield return new WaitForSeconds(0.5f);

		yield return StartCoroutine(ResourceMgr.LoadAssetBundle("chaos", "GameInit"));
		// Replaces the built-in config with the bundle's game_cfg if it is present.
		LoadGameConfig();
		ResourceMgr.UnloadAssetBundle("chaos", "GameInit");
		
		// Polls until the network client exists.
		while (NetworkClient.Instance == null)
			yield return new WaitForSeconds(0.1f);
		
		NetworkClient.Instance.Initialize(m_serverAddress);
		BusyIndicator.Create();
		
		// Part 1 ends here; HandleVersionRsp decides whether part 2 runs.
		RequestVersionInternal();
	}
	
	IEnumerator InitializeProcessPart2()
	{
		ResourceMgr resMgr = ResourceMgr.Instance;
		
		string language = CheckLocalization.Check();

		string assetAddress = null;
		// For example, asset address "a/b" becomes "a/b/android". A null address is passed when
		// assets do not come from the web.
		if (gameConfig.assetFromWeb && !string.IsNullOrEmpty(m_assetAddress))
		{
			assetAddress = m_assetAddress;
			if (!assetAddress.EndsWith("/"))
				assetAddress += "/";
			
			assetAddress += "android";
		}
		resMgr.BeginUpdate(assetAddress, m_assetFormat);
		
		while (resMgr.IsUpdating)
			yield return new WaitForSeconds(0.1f);
		
		// Reads Config, which is now the bundle copy loaded in part 1.
		if (Config.initializeForTheFirstTime)
		{
			resMgr.BeginInitialize();
			
			while (resMgr.IsInitializing)
				yield return new WaitForSeconds(0.1f);
		}
		
		resMgr.BeginPreload(PRELOAD_ASSETBUNDLES);
		
		while (resMgr.IsPreloading)
			yield return new WaitForSeconds(0.1f);

		while (!resMgr.IsDone)
			yield return new WaitForSeconds(0.1f);

		// A failed update, initialize or preload step quits the app.
		if (!resMgr.Success)
		{
			//hard fail
			Exit();
			yield break;
		}

		// Reloaded because the update may have replaced game_cfg.
		LoadGameConfig();
		
		yield return new WaitForSeconds(0.1f);
		
		//after assets are completely updated, reload fonts
		SetFonts(language);
		
		// force locals updated
		Localization.instance.currentLanguage = null;
		// Setting null first means that assigning the same language still counts as a change.
		Localization.instance.currentLanguage = language;
		
		LoadFightConfig();
		
		// The item and monster configs are required; a failed load of either quits the app.
		if (!ItemMgr.Instance.Load())
		{
			//hard fail
			Exit();
			yield break;
		}
		
		if (!MonsterMgr.Instance.LoadCfg())
		{
			//hard fail
			Exit();
			yield break;
		}
		
		SpeedCalculator.LoadCfg();
		DailyRewardMgr.LoadDailyRewardCfg("dailyreward_cfg");
		DailyRewardMgr.LoadDailyRewardCfg("milestonebonus_cfg");
		InstanceMgr.LoadResources();
		
		// Frees assets left over from the loading steps before the modules are created.
		yield return Resources.UnloadUnusedAssets();
		
		CreateModules();
		PurchaseMgr.Init();
		
		if (ResolutionSelector.Instance != null)
		{
			//RIS in GameQualities.Apply() takes 1-2 frame, un-align order may ruin effect.
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();
			
			GameQualities.Load();
			
			//wait for a few frames load RIS
			int i = 0;
			while (i < 5)
			{
				yield return new WaitForEndOfFrame();
				++i;
			}
		}
		else
		{
			GameQualities.Load();
		}
		
		MissionPrototypeMgr.LoadResources();
		// Fills the level table that Formular.CaculateTotalHP reads.
		AniformLevelAttributeMgr.Instance.LoadResources();
		
		//start login directly.
		SmartLogin();
	}
	
	void SmartLogin()
	{
		SmartLoginMgr.Instance.SmartLogin();
	}
	
	public void InitializeMusic()
	{
		// Adds the music component once; repeated calls do nothing.
		if (gameObject.GetComponent<BackgroundMusicMgr>() == null)
			gameObject.AddComponent<BackgroundMusicMgr>();
	}
	
	void LoadGameConfig()
	{
		GameConfiguration newGameConfig = ResourceMgr.Load("chaos", "game_cfg", typeof(GameConfiguration)) as GameConfiguration;
		
		// A missing asset keeps the current config.
		if (newGameConfig == null)
			return;
		
		this.gameConfig = newGameConfig;
		gameConfig.BuildConfigCache();
	}
	
	void LoadFightConfig()
	{
		// May leave m_fightConfig null, in which case FightCfg is null too.
		m_fightConfig = ResourceMgr.Load("chaos", "fight_config", typeof(FightConfiguration)) as FightConfiguration;
		
		if (m_fightConfig != null)
			m_fightConfig.BuildConfigCache();
		
		AttackerLevelMgr.Load();
	}
	
	public void PlayVideo()
	{
		// Plays only when a URL is set and the video has not played yet. The flag is stored only
		// if PlayFullScreenMovie reports success, so a failed attempt is tried again next time.
		if (!String.IsNullOrEmpty(gameConfig.introVideoUrl)
			&& !PlayerPrefsPlus.GetBool(KEY_INTRO_VIDEO_PLAYED, false)
			&& Handheld.PlayFullScreenMovie(gameConfig.introVideoUrl, Color.black, FullScreenMovieControlMode.Hidden))
		{
			PlayerPrefsPlus.SetBool(KEY_INTRO_VIDEO_PLAYED, true);
		}
	}
	
	void HandleFightReady()
	{
		ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.FightBegin);
	}
	
	void HandleFightUnload()
	{
		ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.FightEnd);
	}

	void OnNetworkMessageBegin(MessageId msg, BusyIndicator.Mode indicatorMode)
	{
		switch (msg)
		{
		case MessageId.GP_LIST_CHARACTER_REQ: //List opponents begin
			// The opponent-listing trigger fires only when the state machine allows it; the buy
			// and use triggers fire unconditionally.
			if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.ListOpponentsReq))
				break;
			
			ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.ListOpponentsReq);
			break;
				
		case MessageId.GP_ITEM_BUY_REQ: //Buy item begin
			ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.BuyItemReq);
			break;
				
		case MessageId.GP_ITEM_USE_REQ: //Use item begin
			ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.UseItemReq);
			break;
		}
	}
	
	void OnGUI()
	{
		// Shown only while user data is not loaded, and only when the build has a description.
		if (!String.IsNullOrEmpty(m_buildDescription) && !PlayerDataMgr.hasUserDataLoaded)
		{
			string displayMsg;
			if (ResourceMgr.Instance != null && !string.IsNullOrEmpty(ResourceMgr.Instance.CurrentVersion))
			{
				displayMsg = String.Format("{0} {1}({2})", m_buildDescription, m_version, ResourceMgr.Instance.CurrentVersion);
			}
			else
			{
				displayMsg = String.Format("{0} {1}", m_buildDescription, m_version);
			}
			
			// Placed at the bottom-left. For example, with margin 15 on a 1080-pixel-high screen,
			// the 500x20 label starts at x 15, y 1050.
			GUI.Label(new Rect(
				BUILD_DESC_MARGIN,
				Screen.height - BUILD_DESC_MARGIN - BUILD_DESC_MARGIN,
				500,
				20), displayMsg);
		}
	}
}
