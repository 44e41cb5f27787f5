/*
 * Runs a scripted fight as a timeline. The fight script holds sections, each section holds events,
 * and each event holds actions plus an optional wait. Awake builds the lookup of triggerable
 * objects, Start prepares both characters and sets the playback speed, and StartPlay, invoked half
 * a second later, resets HP, fury and UI and starts the clock. Each Update first handles the skip
 * speed change and any pending slow-motion restore, then advances through events until one starts
 * a wait. Action handlers share the role data, the camera path list and the global time scale, and
 * the return-to-game button appears when the script runs out.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Awake stores the component in the static instance, so if several exist in a scene, the last one
/// to wake is the one returned.
/// </summary>
public class MockFightMgr : MonoBehaviour 
{
    #region Constants

    private const string CAMERA_TARGET_NAME = "CameraTarget";
    private const string HUD_TARGET_NAME = "HUDTarget";
        
    #endregion
    #region Fields

    public MockFightScript fightScript; // Script for fight
    /// <summary>
    /// When above zero, playback starts at skipSpeed and drops to playSpeed once more than skipTime
    /// scaled seconds have passed since the start time; zero disables the skip entirely.
    /// </summary>
    public float skipTime; // Skip to fight finished state after skipTime seconds
    public float playSpeed = 1; // Speed for play
    public float skipSpeed = 20; // Speed for skip
    public Camera mainCamera; // Camera
    public string gameSceneName = "Game"; // Back to this scene
    public FightRoleInfo defender; // Defender informations
    public FightRoleInfo attacker; // Attacker informations
    /// <summary>
    /// Each role in this array becomes a key of the action object lookup next to Attacker and
    /// Defender. Every role may appear only once and must differ from those two.
    /// </summary>
    public FightActionObjectInfo[] actionObjects; // All triggerable objects

    public GameObject hudPrefab; // HUDText prefab. Add/Remove HP HUD
    public Color addHPColor = Color.green;
    public Color removeHPColor = Color.red;
    public Color addFuryColor = Color.yellow;
    public Color removeFuryColor = Color.yellow;

    /// <summary>
    /// Used when a sound action's volume is zero or less.
    /// </summary>
    public float defaultVolume = 1.0f;    
    public string FXTag = "FX";

    public DefendCountIndicator[] dodgeCountModifiers; // Dodge count indicator
    public DefendCountIndicator[] blockCountModifiers; // Block count indicator
    /// <summary>
    /// Added to the character's local position for an enabled action and subtracted for a disabled
    /// one, so a character is moved away rather than deactivated.
    /// </summary>
    public Vector3 enableDisableOffset; // The offset for Enable/Disable Characters

    /// <summary>
    /// Hidden at every start by ResetButton and shown by OnFightFinished.
    /// </summary>
    public GameObject returnToGameUI;

    /// <summary>
    /// Together with _eventIndex this forms the playback cursor. An _eventIndex of -1 means the
    /// first event of the current section has not been taken yet.
    /// </summary>
    private int _sectionIndex = -1; // Current section index
    private int _eventIndex = -1; // Current event index
    /// <summary>
    /// Compared with Time.time, which follows the time scale, so script waits pass faster in real
    /// seconds while skipping and slower during slow motion.
    /// </summary>
    private float _waitEndTime; // The time to end the current waiting
    private bool _running; // Is running
    private List<GameObject> _cameraPaths = new List<GameObject>(); // Current camera paths
    /// <summary>
    /// Set to the number of paths on each replacement and lowered by OnCameraPathFinished; at zero
    /// all paths are destroyed.
    /// </summary>
    private int _aliveCameraPathCount; // Count of alive camera paths
    /// <summary>
    /// The speed that TimeScale actions multiply and that restores return to: skipSpeed while
    /// skipping, playSpeed afterwards.
    /// </summary>
    private float _basicTimeScale = 1.0f; // Basic time scale, changed on skip
    private float _startTime = 0;
    private float _stopTime = 0;
    private Dictionary<MockFightActionObject, FightActionObjectInfo> _actionObjectDictionary;
    /// <summary>
    /// A deadline on the unscaled Time.realtimeSinceStartup clock; zero means no restore is
    /// pending.
    /// </summary>
    private float _restoreTimeScaleTime = 0;
    private bool _skipped = false;
	private static MockFightMgr s_instance;
	
	public static MockFightMgr instance 
    {
		get 
        {
			return s_instance;
		}
	}
	
    /// <summary>
    /// While running, this is the number of scaled seconds since StartPlay. After the script ends,
    /// the value stays frozen at the stop time.
    /// </summary>
    public float ElapsedTime
    {
        get { return _running ? Time.time - _startTime : _stopTime - _startTime; }
    }

    #endregion

    #region Structs

    [System.Serializable]
    public class FightActionObjectInfo
    {
        public string name;
        public MockFightActionObject role;
        public GameObject obj;
    }

    [System.Serializable]
    public class AnchorPoint
    {
        public string name;
        public MockFightAnchorPoint point;
        public Transform transform;
        public string path;
    }

    [System.Serializable]
    public class FightRoleInfo
    {
        public GameObject character; // GameObject of model
        public int totalHP = 1000; // HP limit
        public int maxFury = 100; // Fury limit
        public AnchorPoint[] anchorPoints;
        public FightHPBar hpBar; // The bar
        public string owner; // Owner name
        public int level; // Level
        public string rankInfo; // Rank
        public string zone; // Zone
        public string ladderInfo; // Ladder

        [System.NonSerialized]
        public HUDText hudText; // The class of the information text
        [System.NonSerialized]
        public Transform cameraTarget; // CameraTarget transform
        [System.NonSerialized]
        public AudioSource audio;
        [System.NonSerialized]
        public int currentHP;
        [System.NonSerialized]
        public int currentFury;

        [System.NonSerialized]
        public Dictionary<MockFightAnchorPoint,AnchorPoint> anchorPointsDictionary;
        /// <summary>
        /// Returns null both before PrepareCharacter has built the dictionary and when the key was
        /// not configured or its transform is unset, which lets callers fall back to the camera
        /// target.
        /// </summary>
        public Transform GetAnchor(MockFightAnchorPoint point)
        {
            if (anchorPointsDictionary == null) 
                return null;
            AnchorPoint anchor;
            if(!anchorPointsDictionary.TryGetValue(point, out anchor)) 
                return null;
            return anchor.transform;
        }
    }

    #endregion

    #region Unity hooks

    private void Awake() 
    {
		// Awake runs before Start and StartPlay, so the lookup exists before HideFightResultUI or
		// any trigger action needs it.
		s_instance         = this;
        CreateActionObjectDictionary();
    }

    private void Start () 
    {
        PrepareCharacters();
        // Example: with skipTime 10, skipSpeed 20 and playSpeed 1, the game clock runs twenty
        // times faster until ten scaled seconds have passed, which is about half a real second.
        _basicTimeScale    = skipTime > 0 ? skipSpeed : playSpeed;
        Time.timeScale     = _basicTimeScale;
        // Invoke counts scaled time, so at skip speed the half-second delay before play is much
        // shorter in real seconds.
        Invoke("StartPlay", 0.5f);
    }
    
    private void Update () 
    {
        // Skip and restore run before the script each frame, so events executed in this frame see
        // the updated time scale.
        CheckForSkip();
        CheckForRestoreTimeScale();
        UpdateScript();
    }
    
    #endregion

    #region Start the mock fight

    /// <summary>
    /// Resets HP, fury, bars and UI, and rewinds the cursor to the first section. Camera paths,
    /// spawned effects and the current time scale are not touched.
    /// </summary>
    public void StartPlay() 
    {
        CLog.Log(Time.time + " StartPlay");
        ResetCharacters();
        ResetUI();        
        // Section 0 with event index -1 makes the first NextEvent call return event 0 of section
        // 0.
        _sectionIndex      = 0; // -1 means not started
        _eventIndex        = -1; // -1 means not started
        _startTime         = Time.time;
        _running           = true;
        _skipped           = false;
    }

    private void CreateActionObjectDictionary()
    {
        // Dictionary.Add throws on a repeated key, so a duplicate role in actionObjects, or one
        // equal to Attacker or Defender, stops Awake here.
        Dictionary<MockFightActionObject, FightActionObjectInfo> dict = new Dictionary<MockFightActionObject, FightActionObjectInfo>();

        FightActionObjectInfo attackerInfo = new FightActionObjectInfo();
        attackerInfo.name = "Attacker";
        attackerInfo.role = MockFightActionObject.Attacker;
        // The character reference is captured at Awake; later trigger actions aimed at Attacker or
        // Defender message this object.
        attackerInfo.obj  = attacker.character;
        dict.Add(attackerInfo.role, attackerInfo);

        FightActionObjectInfo defenderInfo = new FightActionObjectInfo();
        defenderInfo.name = "Defender";
        defenderInfo.role = MockFightActionObject.Defender;
        defenderInfo.obj  = defender.character;
        dict.Add(defenderInfo.role, defenderInfo);

        foreach(FightActionObjectInfo info in actionObjects)
        {
            dict.Add(info.role, info);
        }
        _actionObjectDictionary = dict;
    }

    private void ResetCharacters()
    {
        ResetCharacter(defender);
        ResetCharacter(attacker);
    }

    private void ResetUI()
    {
        // Passing false hides the return button; the restart log line is printed on every start.
        ResetButton(false);
        HideFightResultUI();
    }

    private void HideFightResultUI()
    {
        // The results panel is found as an entry of actionObjects. Without it, only a warning is
        // logged and the rest of the reset continues.
        GameObject target = GetActionObject(MockFightActionObject.FightResults);
        if (target == null) 
        {
            CLog.LogWarning(" target not found: " + MockFightActionObject.FightResults);
            return;
        }
        PanelTweenController ptc = target.GetComponent<PanelTweenController>();
        if(ptc == null)
        {
            CLog.LogWarning(" target not exist PanelTweenController ");
            return;
        }
        ptc.Hide();
    }

    private void ResetButton(bool active)
    {
        CLog.Log("Mock fight Restart!");
        if (returnToGameUI != null)
        {
            NGUITools.SetActive(returnToGameUI, active);
        }
    }

    private void PrepareCharacters()
    {
        PrepareCharacter(defender);
        PrepareCharacter(attacker);
    }

    private void ResetCharacter(FightRoleInfo role)
    {
        // Reset HP
        role.currentHP = role.totalHP;
        role.currentFury = 0;
        // The bar is optional. The label is rebuilt from the character object's name with a white
        // color tag in NGUI's [RRGGBB] markup.
        if (role.hpBar != null)
        {
            role.hpBar.SetHP(role.currentHP, role.totalHP, 0);
            role.hpBar.SetFury(role.currentFury, role.maxFury);
            role.hpBar.SetLabel(role.character.name, role.level, role.owner,
                                "[FFFFFF]", role.rankInfo, role.zone, role.ladderInfo);
            role.hpBar.SetStunned(false);
        }
    }

    private void PrepareCharacter(FightRoleInfo role)
    {
        GameObject obj = role.character;

        // A missing AudioSource is added, so sound actions aimed at this role always have a source
        // to play through.
        role.audio = obj.GetComponent<AudioSource>();
        if(role.audio == null)
        {
            role.audio = obj.AddComponent<AudioSource>();
        }

        // Create Camera target.
        // CameraTarget is a controll point for camera to look at.
        role.cameraTarget = CreateCameraLookAtTransform(obj.transform);
        
        // Both the HUD root and the prefab must exist. Otherwise hudText stays null, and damage
        // numbers and chat lines for this role are skipped without a warning.
        if (HUDRoot.go != null && hudPrefab != null)
        {
            // Create HUD target.
            // HUDTarget is the anker of HUD, In the point (0, 3, 0).
            GameObject hudTarget = new GameObject();
            hudTarget.name = HUD_TARGET_NAME;
            hudTarget.transform.parent = obj.transform;
            // The HUD follows a point three units above the character root; UIFollowTarget
            // projects it from the world camera into the UI camera.
            hudTarget.transform.localPosition = new Vector3(0, 3, 0);

            // Initialize HUD Instance.
            GameObject hudGo       = NGUITools.AddChild(HUDRoot.go, hudPrefab);
            HUDText    hudText     = hudGo.GetComponentInChildren<HUDText>();
            role.hudText           = hudText;
            UIFollowTarget follow  = hudGo.AddComponent<UIFollowTarget>();
            follow.target          = hudTarget.transform;
            follow.gameCamera      = Camera.main;
            follow.uiCamera        = UICamera.mainCamera;
        }

        // Create anchor point dictionary.
        role.anchorPointsDictionary = CreateAnchorPointsDictionary(role.anchorPoints);
    }

    /// <summary>
    /// Create cameratarget transform.
    /// </summary>
    /// <param name="root">Root transform of model.</param>
    /// <returns>Look at transform.</returns>
    private Transform CreateCameraLookAtTransform(Transform root)
    {
        // Create Camera target.
        // CameraTarget is a controll point for camera to look at.
        GameObject targetObj    = new GameObject()
        {
            name                = CAMERA_TARGET_NAME,
            transform           = {
                parent          = root,
                localPosition   = new Vector3(0, 1.5f, 0),
            }
        };
        // The target is a child 1.5 units above the root named CameraTarget. ExecuteActionEffect
        // later finds it again by that name.
        return targetObj.transform;
    }
    
    /// <summary>
    /// Keys come from each entry's point field. A repeated key makes Dictionary.Add throw and a
    /// null array fails in the foreach, so every character needs a non-null list without duplicate
    /// keys.
    /// </summary>
    private Dictionary<MockFightAnchorPoint, AnchorPoint> CreateAnchorPointsDictionary(AnchorPoint[] points)
    {
        Dictionary<MockFightAnchorPoint, AnchorPoint> dict = new Dictionary<MockFightAnchorPoint, AnchorPoint>();
        foreach(AnchorPoint point in points)
        {
            dict.Add(point.point, point);
        }
        return dict;
    }

    #endregion

    #region Update mock fight

    /// <summary>
    /// Does nothing until StartPlay sets _running. It then executes events back to back in one
    /// frame until one leaves _waitEndTime in the future. Example: events A and B without a wait
    /// and C with wait 2 all run in the same frame, and D runs about two scaled seconds later.
    /// </summary>
    private void UpdateScript()
    {
        if (fightScript == null || _running == false)
        {
            return;
        }
        // _waitEndTime keeps the last event's deadline. Once Time.time passes it, this test no
        // longer blocks, so an event without a wait never needs to clear it.
        if (_waitEndTime > Time.time)
        {
            return;
        }
        for (; ; ) 
        {
            MockFightEvent fightEvent = NextEvent();
            if (fightEvent == null) 
            {
                // _stopTime freezes ElapsedTime, and clearing _running stops further work, so
                // OnFightFinished is called once per play.
                _running = false;
                _stopTime = Time.time;
                OnFightFinished();
                break;
            }
            ExecuteEventActions(fightEvent);

            if (_waitEndTime > Time.time) 
            {
                break;
            }
        }
    }

    /// <summary>
    /// Advances the cursor by one event and returns it, or returns null after the last section.
    /// Empty sections are passed over. Example: with sections of 2, 0 and 1 events, the calls
    /// return section 0 event 0, section 0 event 1, section 2 event 0, then null. Every later call
    /// keeps returning null because the section index stays past the end.
    /// </summary>
    private MockFightEvent NextEvent()
    {
        if (_sectionIndex < 0) 
        {
            _sectionIndex = 0;
        }
        MockFightSection section = null;
        for (; ; )
        {
            if (_sectionIndex >= fightScript.sections.Length)
            {
                return null;
            }
            section = fightScript.sections[_sectionIndex];
            _eventIndex++;
            if (_eventIndex >= section.events.Length) 
            {
                // Resetting to -1 lets the increment on the next loop pass land on event 0 of the
                // new section.
                _eventIndex = -1;
                _sectionIndex++;
                if (_sectionIndex < fightScript.sections.Length)
                {
                    CLog.Log("Start Section " + fightScript.sections[_sectionIndex].description);
                }
                continue;
            }
            break;
        }
        return section.events[_eventIndex];
    }

    /// <summary>
    /// Runs every action of the event in array order within the same frame, then starts the event's
    /// wait if it has one. A zero or negative waitTime lets UpdateScript go straight on to the next
    /// event.
    /// </summary>
    private void ExecuteEventActions(MockFightEvent fightEvent)
    {
        if (fightEvent == null) return;
        
        CLog.Log("Begin execute event: " + fightEvent.description);
        foreach (MockFightEventAction action in fightEvent.actions)
        {
            ExecuteEventAction(action, fightEvent);
        }
        CLog.Log("End execute event: " + fightEvent.description);
        if (fightEvent.waitTime > 0) 
        {
            _waitEndTime = Time.time + fightEvent.waitTime;
            CLog.Log("Wait for " + fightEvent.waitTime + " seconds");
        }
    }

    /// <summary>
    /// Each action carries one payload field per type, and only the one matching action.type is
    /// read. Unknown types are logged and skipped, so the rest of the event still runs.
    /// </summary>
    private void ExecuteEventAction(MockFightEventAction action, MockFightEvent fightEvent)
    {
        CLog.Log("Begin action: " + action.description);
        switch (action.type) 
        {
            case MockFightActionType.Animation: 
                ExecuteActionAnimation(action.animation, fightEvent); 
                break;
            case MockFightActionType.Position:
                ExecuteActionPosition(action.position, fightEvent);
                break;
            case MockFightActionType.Camera:
                ExecuteActionCamera(action.camera, fightEvent);
                break;
            case MockFightActionType.Sound:
                ExecuteActionSound(action.sound, fightEvent);
                break;
            case MockFightActionType.Effect:
                ExecuteActionEffect(action.effect, fightEvent);
                break;
            case MockFightActionType.Damage:
                ExecuteActionDamage(action.damage, fightEvent);
                break;
            case MockFightActionType.Chat:
                ExecuteActionChat(action.chat, fightEvent);
                break;
            case MockFightActionType.Trigger:
                ExecuteActionTrigger(action.trigger, fightEvent);
                break;
            case MockFightActionType.Fury:
                ExecuteActionFury(action.fury, fightEvent);
                break;
            case MockFightActionType.TimeScale:
                ExecuteActionTimeScale(action.timeScale,fightEvent);
                break;
            case MockFightActionType.Animator:
                ExecuteActionAnimator(action.animator,fightEvent);
                break;
            case MockFightActionType.Enable:
                ExecuteActionEnable(action.enable, fightEvent);
                break;
            case MockFightActionType.MutiCamera:
                ExecuteActionMutiCamera(action.mutiCamera, fightEvent);
                break;
            case MockFightActionType.DodgeCount:
                ExecuteActionDodgeCount(action.dodgeCount, fightEvent);
                break;
            case MockFightActionType.BlockCount:
                ExecuteActionBlockCount(action.blockCount, fightEvent);
                break;
            default:
                CLog.LogWarning("Mock fight action unhandled: " + action.type);
                break;
        }
        CLog.Log("End action: " + action.description);
    }

    private void ExecuteActionAnimation(MockFightActionAnimation action, MockFightEvent fightEvent)
    {
        // Only Attacker and Defender resolve, since GetRoleCharacter goes through GetRole; other
        // roles log a warning.
        GameObject role = GetRoleCharacter(action.role); // Get role
        if (role == null) // If not found
        {
            CLog.LogWarning("Role not found: " + action.role);
            return;
        }
        // Uses the legacy Animation component. CrossFade blends from the current clip into the
        // named one.
        Animation anim = role.animation; // Get animation component from role
        if (anim == null)
        {
            CLog.LogWarning("No animation component in role: " + role.name);
            return;
        }
        anim.CrossFade(action.animationName); // Play animation
        CLog.Log(action.role + " play animation: " + action.animationName);
    }
    
    private void ExecuteActionPosition(MockFightActionPosition action, MockFightEvent fightEvent)
    {
        GameObject role = GetRoleCharacter(action.role); // Get role
        if (role == null) // If not found
        {
            CLog.LogWarning("Role not found: " + action.role);
            return;
        }
        // The position jumps to the from point first, so a move always starts at the scripted
        // point wherever an earlier move ended.
        role.transform.localPosition = action.from; // Set role's start position
        TweenPosition tweenPos = TweenPosition.Begin(role, action.duration, action.to); // Move
        // Letting the tween follow the time scale keeps moves in step with skip speed and slow
        // motion.
        tweenPos.ignoreTimeScale = false; // Effect by timeScale
        CLog.Log(action.role + " move from " + action.from + " to " + action.to);
    }
    private void ExecuteActionCamera(MockFightActionCamera action, MockFightEvent fightEvent)
    {
        // A single path replaces all current ones, including a chain started by a multi-camera
        // action.
        CameraPathBezierAnimator anim = CreateCameraPath(action, fightEvent);
        if (anim == null) return;
        ReplaceCameraPaths(new GameObject[] {anim.gameObject});
        CLog.Log("Camera move in path: " + anim.name);
    }

    private void ExecuteActionSound(MockFightActionSound action, MockFightEvent fightEvent)
    {
        AudioClip clip = action.clip;
        if (clip == null) 
        {
            CLog.LogWarning("No audio clip: " + fightEvent.description);
            return;
        }
        float volume = action.volume;
        if (volume <= 0) // If not set
        {
            volume = defaultVolume; // Default volume
        }
        FightRoleInfo role = GetRole(action.role); // Get role
        // Attacker and Defender play through their own AudioSource; any other role falls back to
        // NGUI's shared sound playback.
        if (role != null && role.audio != null) // Play with role's audio source
        {
            role.audio.PlayOneShot(clip, volume); // Play
            CLog.Log(action.role + " play sound: " + clip.name);
        }
        else // Play with NGUI's audio engine
        {
            NGUITools.PlaySound(clip, volume); // Play
            CLog.Log("Play sound: " + clip.name);
        }
    }

    /// <summary>
    /// Places or clears tagged effects on a target chosen in this order: the role's anchor for
    /// action.point, then the role's CameraTarget child, then this manager's own transform raised
    /// 1.5 units. Tagged effects already on the chosen target are destroyed first, so each target
    /// holds only the latest action's effect. An action without a prefab just clears it.
    /// </summary>
    private void ExecuteActionEffect(MockFightActionEffect action, MockFightEvent fightEvent)
    {
        GameObject prefab          = action.prefab;
        GameObject effectObject    = null;
        if (prefab != null) // Instantiate effect if sets
        {
            CLog.Log(action.role + " play effect: " + prefab.name);
            effectObject      = Instantiate(prefab) as GameObject;
            // RemoveEffects looks for this tag, so children without FXTag are never removed.
            effectObject.tag  = FXTag;
        }
        else // Remove effect
        {
            CLog.Log(action.role + " remove effects");
        }
        FightRoleInfo role = GetRole(action.role); // Get role
        if (role != null) // role is a Action Object
        {
            GameObject roleObject = role.character;
            if (roleObject != null)
            {
                Transform anchor = role.GetAnchor(action.point); // Attach to the target point of role
                if (anchor != null)
                {
                    RemoveEffects(anchor);
                    if (effectObject != null)
                    {
                        AttachToTarget(effectObject.transform, anchor, action.rotation, action.relativeRotation, action.offset); // Attach
                    }
                    return;
                }
                else // If not set anchor point, attach to CameraTarget
                {
                    // FindChild looks at direct children, which is where PrepareCharacter placed
                    // the CameraTarget.
                    Transform cameraTarget = roleObject.transform.FindChild(CAMERA_TARGET_NAME);
                    if (cameraTarget != null)
                    {
                        RemoveEffects(cameraTarget);
                        if (effectObject != null)
                        {
                            AttachToTarget(effectObject.transform, cameraTarget, action.rotation, action.relativeRotation, action.offset); // Attach
                        }
                        return;
                    }
                }
            }
        }
        // Reached for roles other than Attacker and Defender, or when a role has neither the
        // anchor nor a CameraTarget.
        RemoveEffects(transform);
        if (effectObject != null) // If role is not a Action Object, attach it to the center of combat
        {
            AttachToTarget(
                effectObject.transform, 
                transform, 
                action.rotation, 
                action.relativeRotation,  
                action.offset + new Vector3(0, 1.5f, 0));
        }
    }

    /// <summary>
    /// Parents the effect and places it at offset in the target's local space, then sets rotation
    /// by mode. None keeps the world rotation the effect had before parenting, and Identity aligns
    /// it with the target. Forward or Backward are applied locally when relative is true and in
    /// world space otherwise.
    /// </summary>
    private void AttachToTarget(Transform effectTrans, Transform target, MockFightAnchorRotation r, bool relative, Vector3 offset)
    {
        // Saved before reparenting so the None mode can put back exactly this world rotation.
        Quaternion rotation = effectTrans.rotation;
        effectTrans.parent = target;
        effectTrans.localPosition = offset;
        if (r == MockFightAnchorRotation.None)
        {
            effectTrans.rotation = rotation;
        }
        else if (r == MockFightAnchorRotation.Identity)
        {
            effectTrans.localRotation = Quaternion.identity;
        }
        else if (relative)
        {
            effectTrans.localRotation = GetRotation(r, relative);
        }
        else
        {
            effectTrans.rotation = GetRotation(r, relative);
        }
    }

    // Remove all make with "FXTag"
    private void RemoveEffects(Transform target)
    {
        // Only direct children are checked; tagged objects nested deeper under another child stay
        // in place.
        int count = target.childCount;
        for (int i = count - 1; i >= 0; i--)
        {
            Transform child = target.GetChild(i);
            if (child.tag == FXTag) 
            {
                Destroy(child.gameObject);
            }
        }
    }

    /// <summary>
    /// Forward gives identity and Backward gives a half turn around the vertical axis. Any other
    /// value logs a warning and yields identity. The relative flag is not read here; AttachToTarget
    /// decides between local and world rotation.
    /// </summary>
    private Quaternion GetRotation(MockFightAnchorRotation r, bool relative)
    {
        Quaternion rotation = Quaternion.identity;
        switch (r)
        {
            case MockFightAnchorRotation.Forward:
            {
                break;
            }
            case MockFightAnchorRotation.Backward:
            {
                rotation = Quaternion.Euler(0, 180, 0);
                break;
            }
            default:
            {
                CLog.LogWarning("Unknown AnchorRotation: " + r);
                break;
            }
        }
        return rotation;
    }

    /// <summary>
    /// Positive damage lowers HP and negative damage heals, and HP is floored at 0. Example: HP 100
    /// with damage 150 ends at 0, while damage -50 adds 50 and shows "+50" in addHPColor.
    /// </summary>
    private void ExecuteActionDamage(MockFightActionDamage action, MockFightEvent fightEvent)
    {
        FightRoleInfo role = GetRole(action.role); // Get role
        if (role == null)
        {
            return;
        }
        int damage = action.damage;
        role.currentHP -= damage;
        if (role.currentHP < 0) // Dead
        {
            role.currentHP = 0;
        }
        if (role.hpBar != null) role.hpBar.SetHP(role.currentHP, role.totalHP, 0.75f); // Change HP
        if (role.hudText != null) // If has HUD
        {
            string damageText = damage >= 0 ? // If damage
                damage.ToString() :
                "+" + (-damage); // If heal
            Color color = damage >= 0 ? removeHPColor : addHPColor;
            // The cause is appended in parentheses only when it is given, for example "120
            // (Critical)".
            string causeText = string.IsNullOrEmpty(action.cause) ? string.Empty : " (" + action.cause + ")";
            role.hudText.Add(damageText + causeText, color, action.duration);
        }
        CLog.Log(action.role + " receive " + action.damage + " damage (" + action.cause + ")");
    }

    private void ExecuteActionChat(MockFightActionChat action, MockFightEvent fightEvent)
    {
        // Chat only shows for roles that have a HUD; for any other role the action does nothing
        // and logs no warning.
        HUDText hud = GetHUDTest(action.role); // Get role and its HUD handler
        if (hud == null)
        {
            return;
        }
        hud.Add(action.message, action.color, action.duration); // Creat the text on HUD, the text will be deleted after action.duration seconds.
        CLog.Log(action.role + " say \"" + action.message + "\"");
    }

    private void ExecuteActionTrigger(MockFightActionTrigger action, MockFightEvent fightEvent)
    {
        GameObject target = GetActionObject(action.target);
        if (target == null)
        {
            CLog.LogWarning("ExecuteActionTrigger target not found: " + action.target);
            return;
        }
        CLog.Log("Trigger target=\"" + action.target + "\" message=\"" + action.message + "\" parameters=\"" + action.parameters + "\"");
        // RequireReceiver makes Unity log an error when no component on the target handles the
        // message. parameters is passed as the single argument.
        target.SendMessage(action.message, action.parameters, SendMessageOptions.RequireReceiver);
    }

    /// <summary>
    /// Adds the signed amount and clamps the result to the range 0 to maxFury. Example: fury 90
    /// plus 30 with maxFury 100 ends at 100, while the log still reports 30. A zero amount is
    /// rejected with a warning.
    /// </summary>
    private void ExecuteActionFury(MockFightActionFury action, MockFightEvent fightEvent)
    {
        FightRoleInfo role = GetRole(action.role);
        if (role == null)
        {
            CLog.LogWarning("ExecuteActionFury role " + action.role + " not found");
            return;
        }
        if (action.fury == 0)
        {
            CLog.LogWarning("ExecuteActionFury changed fury is zero");
            return;
        }
        role.currentFury += action.fury;
        if (role.currentFury < 0)
        {
            role.currentFury = 0;
        }
        else if (role.currentFury > role.maxFury)
        {
            role.currentFury = role.maxFury;
        }
        if (role.hpBar != null) role.hpBar.SetTargetFury(role.currentFury, 0.5f);
        int damage = action.fury;
        CLog.Log(action.role + " receive " + damage + " fury(" + action.cause + ")");
    }

    /// <summary>
    /// Slow or fast motion is relative to the current base speed. Example: a scale of 0.5 during a
    /// skip at speed 20 gives a time scale of 10. The restore is scheduled on the real clock.
    /// </summary>
    private void ExecuteActionTimeScale(MockFightActionTimeScale action, MockFightEvent fightEvent)
    {
        // Change actual timeScale
        Time.timeScale = action.scale * _basicTimeScale;
        // Recover normal timeScale when finished
        ScheduleRestoreTimeScale(action.duration);
        CLog.Log("Time scale changed to " + action.scale + " duration=" + action.duration);
    }

    /// <summary>
    /// Converts a duration in base-speed seconds into real seconds, because the scaled clock is
    /// itself being changed. Example: duration 2 with base speed 20 restores after 0.1 real
    /// seconds.
    /// </summary>
    private void ScheduleRestoreTimeScale(float waitTime)
    {
        _restoreTimeScaleTime = Time.realtimeSinceStartup + (waitTime / _basicTimeScale);
    }

    /// <summary>
    /// Switches from skip speed to play speed once per play; StartPlay clears _skipped, so an
    /// in-place replay skips again. Setting the time scale here also overrides any slow motion
    /// still in effect, though its pending restore still fires later.
    /// </summary>
    private void CheckForSkip()
    {
        if (_skipped || skipTime == 0 || _sectionIndex < 0)
        {
            return;
        }
        if (Time.time - _startTime > skipTime)
        {
            _skipped = true;
            _basicTimeScale = playSpeed;
            Time.timeScale = _basicTimeScale;
        }
    }

    /// <summary>
    /// Returns Time.timeScale to the base speed once the deadline passes. A newer TimeScale action
    /// overwrites the deadline, so only the latest slow motion's end applies.
    /// </summary>
    private void CheckForRestoreTimeScale()
    {
        if (_restoreTimeScaleTime == 0) return;
        if (_restoreTimeScaleTime > Time.realtimeSinceStartup) return;
        _restoreTimeScaleTime = 0;
        Time.timeScale = _basicTimeScale;
    }

    /// <summary>
    /// Sets each listed Animator parameter in order, according to its declared type. Parameters
    /// with an unknown type are logged and skipped, while the rest still apply.
    /// </summary>
    private void ExecuteActionAnimator(MockFightActionAnimator action, MockFightEvent fightEvent)
    {
        GameObject obj = GetRoleCharacter(action.role);
        if (obj == null) // If not found
        {
            CLog.LogWarning("Role not found: " + action.role);
            return;
        }
        Animator anim = obj.GetComponent<Animator>(); // Get animator component from role
        if (anim == null)
        {
            CLog.LogWarning("No animator component in role: " + obj.name);
            return;
        }
        foreach(MockFightActionAnimatorParams param in action.parameters)
        {
            switch (param.type)
            {
                case MockFightActionAnimatorParams.Type.Bool:
                    anim.SetBool(param.name, param.boolVal);
                    CLog.Log(action.role + " animator paramter \"" + param.name + "\" changed to \"" + param.boolVal + "\"");
                    break;
                case MockFightActionAnimatorParams.Type.Int:
                    anim.SetInteger(param.name, param.intVal);
                    CLog.Log(action.role + " animator paramter \"" + param.name + "\" changed to \"" + param.intVal + "\"");
                    break;
                case MockFightActionAnimatorParams.Type.Float:
                    anim.SetFloat(param.name, param.floatVal);
                    CLog.Log(action.role + " animator paramter \"" + param.name + "\" changed to \"" + param.floatVal + "\"");
                    break;
                default:
                    CLog.LogWarning(action.role + " unknown animator param type: " + param.type);
                    break;
            }
        }
    }

    private void ExecuteActionEnable(MockFightActionEnable action, MockFightEvent fightEvent)
    {
        GameObject role = GetRoleCharacter(action.role); // Get role
        if (role == null) // If not found
        {
            CLog.LogWarning("Role not found: " + action.role);
            return;
        }
        CLog.Log("Enable " + action.role + ": " + action.enable);
        // Each call shifts the character by the offset once, so two enables in a row move it twice
        // as far; the script has to pair enables and disables.
        role.transform.localPosition += action.enable ? enableDisableOffset : -enableDisableOffset;
    }

    /// <summary>
    /// Creates every path at once and links them so each one starts the next; only the first keeps
    /// playOnStart true. Paths that fail to load are left out without breaking the chain. The whole
    /// set replaces the current paths, and the alive count becomes the number created.
    /// </summary>
    private void ExecuteActionMutiCamera(MockFightActionMutiCamera action, MockFightEvent fightEvent)
    {
        List<GameObject> cameraPaths = new List<GameObject>();
        CameraPathBezierAnimator lastAnim = null;
        foreach (MockFightActionCamera cameraAction  in action.cameras)
        {
            CameraPathBezierAnimator anim = CreateCameraPath(cameraAction, fightEvent);
            if (anim == null)
            {
                continue;
            }
            if (lastAnim != null) // Link this animation as the next one of the prev animation
            {
                lastAnim.nextAnimation = anim; // Link
                anim.playOnStart = false; // Wait the prev animation's invoking
                CLog.Log("Camera path " + anim.name + " appended to " + lastAnim.name);
            }
            lastAnim = anim; // Store to link with the next animation
            cameraPaths.Add(anim.gameObject);
        }
        ReplaceCameraPaths(cameraPaths.ToArray());
        CLog.Log("Camera move in paths");
    }

    /// <summary>
    /// Every indicator in the array gets the same count. The block count action below works the
    /// same way on its own array.
    /// </summary>
    private void ExecuteActionDodgeCount(MockFightActionDodgeCount action, MockFightEvent fightEvent)
    {
        foreach (DefendCountIndicator indicator in dodgeCountModifiers)
        {
            indicator.defendCount = action.count;
        }
        CLog.Log("DodgeCount changed to " + action.count);
    }

    private void ExecuteActionBlockCount(MockFightActionBlockCount action, MockFightEvent fightEvent)
    {
        foreach (DefendCountIndicator indicator in blockCountModifiers)
        {
            indicator.defendCount = action.count;
        }
        CLog.Log("BlockCount changed to " + action.count);
    }
    #endregion


    #region Common

    /// <summary>
    /// Instantiates a path prefab and sets it to drive mainCamera as soon as it starts. When the
    /// target is Attacker or Defender, the camera keeps looking at the anchor for action.part,
    /// falling back to the role's CameraTarget. For other targets the path keeps the view mode
    /// stored in the prefab. Returns null when there is no prefab or no animator on the instance.
    /// </summary>
    private CameraPathBezierAnimator CreateCameraPath(MockFightActionCamera action, MockFightEvent fightEvent)
    {
        GameObject prefab = action.cameraPath; // Template path
        if (prefab == null)
        {
            CLog.LogWarning("No camera path: " + fightEvent.description);
            return null;
        }
        GameObject cameraPath   = Instantiate(prefab) as GameObject; // Instantiate prefab
        // Copying the prefab name keeps Unity's "(Clone)" suffix out of the logs.
        cameraPath.name         = prefab.name;
        CameraPathBezierAnimator anim = cameraPath.GetComponent<CameraPathBezierAnimator>();
        if (anim == null)
        {
            CLog.LogWarning("No camera path animator!");
            Destroy(cameraPath);
            return null;
        }
        anim.animationTarget = mainCamera.transform; // Set target
        anim.playOnStart = true; // Auto start
        FightRoleInfo role = GetRole(action.target); // Find target role
        Transform roleTarget = null; // Target transform to look at
        if (role != null) // If target is a  role
        {
            Transform probTarget = role.GetAnchor(action.part);
            if (probTarget != null)
            {
                roleTarget = probTarget;
            }
            else // Not found bone, use camera target instead
            {
                roleTarget = role.cameraTarget;
            }
        }
        if (roleTarget != null) // If found target role
        {
            anim.bezier.mode = CameraPathBezier.viewmodes.target; // Camera look at target all the time
            anim.bezier.target = roleTarget; // Set target
        }
        return anim;
    }

    /// <summary>
    /// Destroys every path from the previous camera action before storing the new ones, so only one
    /// camera action drives the camera at a time. A null or empty array clears the list and sets
    /// the alive count to 0.
    /// </summary>
    private void ReplaceCameraPaths(GameObject[] newPaths)
    {
        foreach (GameObject path in _cameraPaths) // Destroy current camera path
        {
            Destroy(path);
        }
        _cameraPaths.Clear();
        if (newPaths != null && newPaths.Length > 0) // Make new path available
        {
            _cameraPaths.AddRange(newPaths);
        }
        _aliveCameraPathCount = _cameraPaths.Count;
    }
    /// <summary>
    /// Only these two roles carry FightRoleInfo. Any other value returns null, which the action
    /// handlers treat as not a character.
    /// </summary>
    private FightRoleInfo GetRole(MockFightActionObject role)
    {
        switch (role)
        {
            case MockFightActionObject.Defender:
                return defender;
            case MockFightActionObject.Attacker:
                return attacker;
        }
        return null;
    }

    private GameObject GetRoleCharacter(MockFightActionObject role)
    {
        FightRoleInfo roleInfo = GetRole(role);
        if (roleInfo == null)
        {
            return null;
        }
        return roleInfo.character;
    }

    private HUDText GetHUDTest(MockFightActionObject role)
    {
        FightRoleInfo roleInfo = GetRole(role);
        if (roleInfo == null)
        {
            return null;
        }
        return roleInfo.hudText;
    }

    /// <summary>
    /// Unlike GetRole, this covers every entry built in Awake, both characters and all
    /// actionObjects; unknown roles give null.
    /// </summary>
    private GameObject GetActionObject(MockFightActionObject role)
    {
        FightActionObjectInfo info = null;
        if(!_actionObjectDictionary.TryGetValue(role, out info))
        {
            return null;
        }
        return info.obj;
    }
    #endregion

    #region Events

    /// <summary>
    /// Each call lowers the count by one. When it reaches zero, every path object is destroyed and
    /// the list is cleared. For a linked chain, that happens only after as many calls as paths were
    /// created.
    /// </summary>
    private void OnCameraPathFinished()
    {
        _aliveCameraPathCount--;
        CLog.Log("OnCameraPathFinished AliveCameraPathCount=" + _aliveCameraPathCount);
        if (_aliveCameraPathCount == 0) 
        {
            ReplaceCameraPaths(null);
        }
    }

    private void OnFightFinished()
    {
        CLog.Log("Mock fight finished!");
        // The activeSelf check avoids setting the button active again when it is already showing.
        if(returnToGameUI != null && !returnToGameUI.activeSelf)
        {
            NGUITools.SetActive(returnToGameUI, true);
        }
    }

    /// <summary>
    /// Any prompt result leads back to the game scene.
    /// </summary>
    private void OnPromptResult()
    {
        ReturnToGame();
    }

    #endregion

    #region Interface
    public void ReturnToGame()
    {
        CLog.Log("Return to game");
        // Loads the scene by name, so gameSceneName must match a scene included in the build.
        Application.LoadLevel(gameSceneName);
    }

    public void Replay()
    {
        // Reloads the current scene, so everything from Awake onward runs again on fresh objects,
        // unlike StartPlay, which replays in place.
        Application.LoadLevel(Application.loadedLevelName);
    }
    #endregion

    #region Debug

    /// <summary>
    /// Editor menu command that stores each anchor transform as a path relative to its character,
    /// so Restore Anchor Points can rebuild the link later.
    /// </summary>
    [ContextMenu("Record Anchor Points")]
    private void RecordAnchorPoints()
    {
        RecordAnchorPoint(attacker);
        RecordAnchorPoint(defender);
    }

    /// <summary>
    /// Editor menu command that reports, for each role, which nonzero values of the Animator
    /// parameters Attack and Hit appear and whether they come with heavy or light Power.
    /// </summary>
    [ContextMenu("Search Attacker And Defender")]
    private void SearchAttackAndDefender()
    {
        SearchAttackAndDefender("Attack");
        SearchAttackAndDefender("Hit");
    }

    /// <summary>
    /// Used by SearchAttackAndDefender. A level is marked H when every Power seen with it is above
    /// 0.5 and L when all are 0.5 or below or absent. LH means both kinds occur, and NULL is the
    /// working value before any Power parameter is found in an action.
    /// </summary>
    public enum AttackType
    {
        L,
        H,
        LH,
        NULL,
    }

    /// <summary>
    /// Scans every Animator action of Attacker and Defender. Within one action, the last nonzero
    /// parameter named name sets the level and the last Power parameter sets the type. Example:
    /// level 3 first seen with Power 0.8 records H; a later level 3 with Power 0.2 or with no Power
    /// turns it into LH.
    /// </summary>
    private void SearchAttackAndDefender(string name)
    {
        Hashtable attackerHash = new Hashtable();
        Hashtable defenderHash = new Hashtable();

        for (int i = 0; i < fightScript.sections.Length; i++)
        {
            MockFightSection section = fightScript.sections[i];

            for (int j = 0; j < section.events.Length; j++)
            {
                MockFightEvent evt = section.events[j];

                for (int k = 0; k < evt.actions.Length; k++)
                {
                    if (evt.actions[k].type != MockFightActionType.Animator)
                    {
                        continue;
                    }
                    MockFightActionAnimator ani = evt.actions[k].animator;
                    switch (ani.role)
                    {
                        case MockFightActionObject.Attacker:
                        case MockFightActionObject.Defender:
                            break;
                        default:
                            continue;
                    }
                    int damageLevel = 0;
                    AttackType attackType = AttackType.NULL;
                    for (int p = 0; p < ani.parameters.Length; p++)
                    {
                        if (ani.parameters[p].name == name)
                        {
                            int intVal = ani.parameters[p].intVal;
                            // A zero value does not set the level, so actions that reset the
                            // parameter to 0 are not counted.
                            if (intVal == 0) // Ignore zero value
                            {
                                continue;
                            }
                            damageLevel = intVal;
                        }
                        else if (ani.parameters[p].name == "Power")
                        {
                            float intVal = ani.parameters[p].floatVal;
                            // The comparison is strict, so a Power of exactly 0.5 counts as light.
                            if (intVal > 0.5) // Heavy attack
                            {
                                attackType = AttackType.H;
                            }
                            else // Light attack
                            {
                                attackType = AttackType.L;
                            }
                        }

                    }
                    if (damageLevel == 0)
                    {
                        continue;
                    }
                    // Attacker and defender levels are tallied in separate tables, so the same
                    // level can carry different marks for each role.
                    Hashtable lh = ani.role == MockFightActionObject.Attacker ? attackerHash : defenderHash;
                    // An action without Power counts as light: a new level is recorded as L, and
                    // an existing H becomes LH.
                    if (attackType == AttackType.NULL) // No "Power" set. Light attack is default.
                    {
                        if (!lh.ContainsKey(damageLevel)) 
                        {
                            lh.Add(damageLevel, AttackType.L);
                        }
                        // Change the H flag to LH, because there are "Power"-less actions
                        if ((int)lh[damageLevel] == (int)AttackType.H)
                        {
                            lh[damageLevel] = AttackType.LH;
                        }
                        continue;
                    }
                    if (!lh.ContainsKey(damageLevel)) 
                    {
                        lh.Add(damageLevel, attackType);
                        continue;
                    }
                    if ((int)lh[damageLevel] == (int)attackType) // Same to exist one
                    {
                        continue;
                    }
                    lh[damageLevel] = AttackType.LH;
                }
            }
        }
        CLog.Log("Animator parameter: " + name);
        PrintValues(MockFightActionObject.Attacker, attackerHash);
        PrintValues(MockFightActionObject.Defender, defenderHash);
    }

    /// <summary>
    /// Writes a line such as "Attacker: 3(LH), 5(L)", listing keys in the Hashtable's own unsorted
    /// order.
    /// </summary>
    private void PrintValues(MockFightActionObject role, Hashtable lh)
    {
        StringBuilder sb = new StringBuilder();
        foreach(int key in lh.Keys)
        {
            if (sb.Length > 0)
            {
                sb.Append(", ");
            }
            if (!lh.Contains(key)) // No LH set
            {
                sb.Append(key + "(L)"); // No "LH" flag means light attack(L)
            }
            else // Show LH flag
            {
                sb.Append(key + "(" + lh[key] + ")");
            }
        }
        sb.Insert(0, role.ToString() + ": ");
        CLog.Log(sb.ToString());
    }

    [ContextMenu("Restore Anchor Points")]
    private void RestoreAnchorPoints()
    {
        RestoreAnchorPoint(attacker);
        RestoreAnchorPoint(defender);
    }

    /// <summary>
    /// Editor menu command that finds the first Camera or MutiCamera action in script order whose
    /// path prefab has a child. It copies that first control point's FOV, position and rotation
    /// onto the Camera component of this manager's own GameObject. For MutiCamera actions, only the
    /// first path is examined.
    /// </summary>
    [ContextMenu("Reset Camera")]
    private void ResetMainCamera()
    {
        foreach (MockFightSection section in fightScript.sections)
        {
            foreach (MockFightEvent evt in section.events)
            {
                foreach (MockFightEventAction action in evt.actions)
                {
                    GameObject go = null;
                    if (action.type == MockFightActionType.Camera)
                    {
                        go = action.camera.cameraPath;
                    }
                    else if (action.type == MockFightActionType.MutiCamera && action.mutiCamera.cameras.Length > 0)
                    {
                        go = action.mutiCamera.cameras[0].cameraPath;
                    }
                    if (go != null && go.transform.childCount > 0)
                    {
                        Transform point = go.transform.GetChild(0);
                        camera.fieldOfView = point.GetComponent<CameraPathBezierControlPoint>().FOV;
                        camera.transform.position = point.position;
                        camera.transform.rotation = point.rotation;
                        CLog.Log("MainCamera reset to match \"" + section.description + "/" + evt.description + "/" + action.description + "\"");
                        return;
                    }
                }
            }
        }
    }
    #endregion

    #region AnchorPoint

    /// <summary>
    /// Anchors whose transform cannot be traced are skipped with a warning, and an anchor that is
    /// the character root gets an empty path.
    /// </summary>
    private void RecordAnchorPoint(FightRoleInfo role)
    {
        if (role.character == null)
        {
            CLog.LogWarning("RecordAnchorPoint failed: character object is not set!");
            return;
        }
        foreach (AnchorPoint point in role.anchorPoints)
        {
            StringBuilder sb = new StringBuilder();
            // The names come back leaf first, so the loop below reverses them. Example: root,
            // Spine and Hand yield ["Hand", "Spine"] and the stored path "Spine/Hand".
            string[] path = GetAnchorPointPath(role.character.transform, point.transform);
            if (path == null)
            {
                CLog.LogWarning("AnchorPoint not found for " + role.character.name + " part(" + point.point + ")");
                continue;
            }
            if (path.Length == 0) // Root is the point
            {
                point.path = string.Empty;
                continue;
            }
            for (int i = path.Length - 1; i >= 0; i--)
            {
                if (sb.Length > 0)
                {
                    sb.Append("/");
                }
                sb.Append(path[i]);
            }
            point.path = sb.ToString();
            CLog.Log("AnchorPoint recorded for " + role.character.name + " part(" + point.point + "): " + point.path);
        }
        CLog.Log("All AnchorPoint recorded for " + role.character.name);
    }

    /// <summary>
    /// Walks up the parent chain from point, collecting names until it reaches root. The root's own
    /// name is never included, and an empty array means point is the root itself. Null arguments
    /// give null.
    /// </summary>
    private string[] GetAnchorPointPath(Transform root, Transform point)
    {
        if(root == null || point == null)
        {
            return null;
        }
        List<string> path = new List<string>();
        Transform temp = point;
        for (; temp != root && temp != null; temp = temp.parent)
        {
            path.Add(temp.name);
        }
        return temp == null ? null : path.ToArray();
    }

    /// <summary>
    /// Rebuilds each anchor's transform from its stored path with Transform.Find on the character
    /// root, and an empty path means the root itself. A path that no longer matches leaves the
    /// transform null with a warning; GetAnchor then returns null, and callers fall back to the
    /// CameraTarget.
    /// </summary>
    private void RestoreAnchorPoint(FightRoleInfo role)
    {
        if (role.character == null)
        {
            CLog.LogWarning("RestoreAnchorPoint failed: character object is not set!");
            return;
        }
        foreach (AnchorPoint point in role.anchorPoints)
        {
            if (point.path.Length == 0)
            {
                point.transform = role.character.transform;
            }
            else
            {
                point.transform = role.character.transform.Find(point.path);
            }
            if (point.transform != null)
            {
                CLog.Log("AnchorPoint restored for " + role.character.name + " part(" + point.point + "): " + point.path);
            }
            else
            {
                CLog.LogWarning("AnchorPoint not found for " + role.character.name + " part(" + point.point + "): " + point.path);
            }
        }
        CLog.Log("All AnchorPoint restored for " + role.character.name);
    }


    #endregion
}
