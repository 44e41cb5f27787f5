/*
 * Shows a single character in a camera viewport for preview, loading it asynchronously and playing
 * combos or special abilities on it. Loads run one at a time: while one is in flight, only the
 * latest different request is held in a one-slot queue and started when the current load
 * completes. A loaded character replaces the stage contents, and SwitchToStage moves the first
 * child of backStage onto stage after cameraDelay. Changing the animation mask or model resolution
 * in Show unloads the current character. Hide aborts the loader and clears the queue, and a load
 * that completes while the object is inactive is destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PreviewStage : MonoBehaviour
{
    public Transform stage;
    public Transform backStage;
    public GameObject stageTray;
    public Camera stageCamera;
    /// <summary>
    /// Added to the camera rect's center when positioning the loading indicator in Show.
    /// </summary>
    public Vector2 loadingIndicatorOffset;
    /// <summary>
    /// Seconds between a finished load and SwitchToStage; Invoke counts scaled time.
    /// </summary>
    public float cameraDelay = 0.1f;

    AnimationController m_controller;

    /// <summary>
    /// Describe the character on stage; m_currentCharacter and m_currentCharacterSkin decide
    /// whether a repeated LoadCharacter request is ignored.
    /// </summary>
    CharacterCfgEntry m_currentCharacter;
    int m_currentCharacterSkin;
    AbilityConfiguration m_currentCharacterAbilities;
    AbilityConfiguration m_currentCharacterCounterAbilities;

    /// <summary>
    /// m_loadingCharacter is non-null while a load is in flight and makes new requests go to the
    /// queue.
    /// </summary>
    CharacterCfgEntry m_loadingCharacter;
    int m_loadingCharacterSkin;
    GameObject m_loadingCharacterObj;

    /// <summary>
    /// One-slot queue: a newer request overwrites any earlier queued one.
    /// </summary>
    CharacterCfgEntry m_queuedCharacter;
    int m_queuedCharacterSkin;

    GameCharacterLoader m_characterLoader;

    /// <summary>
    /// Passed to BeginLoad when a load starts, so a change only affects later loads.
    /// </summary>
    int m_animationMask = 1;
    GameCharacterLoader.ModelResolution m_modelRes = GameCharacterLoader.ModelResolution.High;
    AnimationScenario m_animationScenario = AnimationScenario.Preview;

    static PreviewStage s_instance;
    public static PreviewStage Instance
    {
        get { return s_instance; }
    }

    public AnimationController Controller
    {
        get { return this.m_controller; }
    }

    void Awake()
    {        
        PreviewStage.s_instance = this;
    }

    public bool IsVisible
    {
        get { return this.gameObject.activeSelf; }
    }

    public void Show()
    {
        this.gameObject.SetActive(true);
    }

    public void Show(Rect rect, float scale, GameCharacterLoader.ModelResolution modelRes)
    {
        Show(rect, scale, modelRes, 1, AnimationScenario.Preview);
    }

    public void Show(Rect rect, float scale, GameCharacterLoader.ModelResolution modelRes, bool showTray)
    {
        Show(rect, scale, modelRes, 1, AnimationScenario.Preview, showTray);
    }

    public void Show(Rect rect, float scale, GameCharacterLoader.ModelResolution modelRes, int animationMask, AnimationScenario scenario)
    {
        Show(rect, scale, modelRes, animationMask, scenario, false);
    }

    public void Show(Rect rect, float scale, GameCharacterLoader.ModelResolution modelRes, int animationMask, AnimationScenario scenario, bool showTray)
    {
        Show(rect, scale, modelRes, animationMask, scenario, showTray, Vector3.zero, Vector2.zero);
    }

    /// <summary>
    /// A different mask or resolution unloads the current character and frees unused assets; a load
    /// already in flight keeps the mask it started with. Rotation and scale are reset, then the new
    /// scale is applied, and the stage position is set last.
    /// </summary>
    public void Show(Rect rect, float scale, GameCharacterLoader.ModelResolution modelRes, int animationMask, AnimationScenario scenario, bool showTray, Vector3 stagePosition, Vector2 loadingIndicatorPosition)
    {
        if (this.m_animationMask != animationMask || this.m_modelRes != modelRes)
        {
            UnloadCharacter(true);
            this.m_animationMask = animationMask;
            this.m_modelRes = modelRes;
        }

        if (this.m_animationScenario != scenario)
        {
            this.m_animationScenario = scenario;
        }

        // The existing controller gets the scenario again even when it has not changed.
        if (this.m_controller != null)
        {
            this.m_controller.scenario = this.m_animationScenario;
            this.m_controller.Reset();
        }

        ResetRotation();
        ResetScale();

        this.stageCamera.rect = rect;
        stageCamera.gameObject.SetActive(true);
        gameObject.SetActive(true);

        Scale(scale);
        CharacterLoadingIndicator.SetPosition(stageCamera.rect.center + loadingIndicatorOffset, loadingIndicatorPosition);
        ShowStage(showTray);
        stage.localPosition = stagePosition;
    }
    
    /// <summary>
    /// Aborting first means no completed load tries to set up a character on a hidden stage.
    /// </summary>
    public void Hide()
    {
        Abort();

        gameObject.SetActive(false);
    }

    /// <summary>
    /// After this, OnCharacterLoaded returns early on the aborted callback, and with the loading
    /// and queued slots cleared the next LoadCharacter starts at once.
    /// </summary>
    public void Abort()
    {
        if (this.m_characterLoader != null)
        {
            this.m_characterLoader.Abort();
            this.m_characterLoader = null;
        }
        if (this.m_loadingCharacter != null)
        {
            this.m_loadingCharacter = null;
            this.m_loadingCharacterSkin = 0;
        }
        if (this.m_queuedCharacter != null)
        {
            this.m_queuedCharacter = null;
            this.m_queuedCharacterSkin = 0;
        }
    }
    
    public void ShowStage(bool showTray)
    {
        if (this.stage == null) return;
        this.stage.gameObject.SetActive(true);
        // The tray is toggled only when its state differs.
        if (showTray != this.stageTray.activeSelf)
        {
            this.stageTray.SetActive(showTray);
        }
    }

    public void HideStage()
    {
        if (this.stage == null) return;
        this.stage.gameObject.SetActive(false);
        if (this.stageTray.activeSelf)
        {
            this.stageTray.SetActive(false);
        }
    }

    public void ResetRotation()
	{
		this.SetRotation(Quaternion.identity);
	}

    public void SetRotation(Quaternion rotation)
    {
        this.stage.rotation = rotation;
    }

    /// <summary>
    /// angle is in radians; Mathf.PI / 2 turns the stage 90 degrees about its local up axis.
    /// </summary>
    public void Rotate(float angle)
    {
        this.stage.Rotate(Vector3.up, Mathf.Rad2Deg * angle);
    }

    /// <summary>
    /// backStage always carries the same scale as stage.
    /// </summary>
    public void ResetScale()
    {
        this.stage.localScale = Vector3.one;
        this.backStage.localScale = this.stage.localScale;
    }

    public void Scale(float scale)
    {
        this.stage.localScale = Vector3.one * scale;
        this.backStage.localScale = this.stage.localScale;
    }

    /// <summary>
    /// An unknown index yields a null config, which makes the call return false.
    /// </summary>
    public bool LoadCharacter(int index, int skinId)
    {
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(index);
        return LoadCharacter(cfg, skinId);
    }

    public bool LoadCharacter(string name, int skinId)
    {
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(name);
        return LoadCharacter(cfg, skinId);
    }

    /// <summary>
    /// Returns false for a null config, for the character already on stage with no load running,
    /// for the one loading, or for the one already queued. For example, while B skin 2 loads,
    /// asking for B skin 2 returns false, but asking for C skin 3 queues it, replacing any earlier
    /// queued request, and returns true. With nothing loading, the load starts now.
    /// </summary>
    public bool LoadCharacter(CharacterCfgEntry cfg, int skinId)
    {
        if (cfg == null) return false;

        if (this.m_currentCharacter == cfg && this.m_currentCharacterSkin == skinId && this.m_loadingCharacter == null)
        {
            return false;
        }
        if (this.m_loadingCharacter != null)
        {
            if (this.m_loadingCharacter == cfg && this.m_loadingCharacterSkin == skinId)
            {
                return false;
            }
            if (this.m_queuedCharacter == cfg && this.m_queuedCharacterSkin == skinId)
            {
                return false;
            }
            this.m_queuedCharacter = cfg;
            this.m_queuedCharacterSkin = skinId;
            return true;
        }

        StartLoad(cfg, skinId);
        return true;
    }

    /// <summary>
    /// The current character is unloaded before the load starts, so the stage stays empty until the
    /// callback. The loader component is kept only when BeginLoad returns an object, for Abort to
    /// use.
    /// </summary>
    void StartLoad(CharacterCfgEntry cfg, int skinId)
    {
        UnloadCharacter(true);
        this.m_loadingCharacter = cfg;
        this.m_loadingCharacterSkin = skinId;

        var loaderObj = GameCharacterLoader.BeginLoad(
            cfg, skinId, this.m_animationMask, false, OnCharacterLoaded);
        if (loaderObj != null)
        {
            this.m_characterLoader = loaderObj.GetComponent<GameCharacterLoader>();
        }
    }

    void OnCharacterLoaded(GameObject loadedCharacter, object passby, bool aborted)
    {
        // Aborted callbacks leave state alone, since Abort has already cleared it.
        if (aborted) return;
        this.m_characterLoader = null;
        
        // Completed while hidden: discards the character, clears the loading and queued slots, and
        // frees unused assets.
        if (!this.gameObject.activeSelf)
        {
            this.m_loadingCharacter = null;
            this.m_loadingCharacterSkin = 0;
            this.m_queuedCharacter = null;
            this.m_queuedCharacterSkin = 0;
            if (loadedCharacter != null)
            {
                CharacterHelper.DestroyCharacter(loadedCharacter);
                loadedCharacter = null;
            }
            Resources.UnloadUnusedAssets();
            return;
        }

        // A failed load clears the loading slot and moves on to any queued request.
        if (loadedCharacter == null)
        {
            this.m_loadingCharacter = null;
            this.m_loadingCharacterSkin = 0;
            ContinueToLoadQueued();
            return;
        }

        this.m_controller = loadedCharacter.GetComponent<AnimationController>();
        this.m_controller.isPlayer = true;
        this.m_controller.scenario = this.m_animationScenario;

        // The loading slot becomes the current one, and the attack and counter abilities are
        // loaded for later previews.
        this.m_currentCharacter = this.m_loadingCharacter;
        this.m_currentCharacterSkin = this.m_loadingCharacterSkin;
        if (this.m_currentCharacter != null)
        {
            this.m_currentCharacterAbilities = this.m_loadingCharacter.LoadAttackAbility();
            this.m_currentCharacterCounterAbilities = this.m_loadingCharacter.LoadCounterAttack();
        }

        this.m_loadingCharacter = null;
        this.m_loadingCharacterSkin = 0;

        // Both stage and backStage are emptied, so only the new character remains for
        // SwitchToStage to find.
        Utility.ClearChildren(this.stage);
        Utility.ClearChildren(this.backStage);

        TransformUtil.SetLayer(this.stage, loadedCharacter.layer, true);
        CharacterHelper.SetupCharacter(loadedCharacter, this.m_currentCharacter.name, this.backStage, this.stage);
        loadedCharacter.SetActive(true);

        PlayEffect.PlayUIFX(this.stage.gameObject, EffectConst.FX_SELECT, 0f);
        // Starts the queued load only after this character is fully on stage.
        DelayedSwitchToStage();
        ContinueToLoadQueued();
    }

    /// <summary>
    /// Cancels a pending switch, so SwitchToStage runs once, cameraDelay after the latest load.
    /// </summary>
    void DelayedSwitchToStage()
    {
        if (IsInvoking("SwitchToStage"))
        {
            CancelInvoke("SwitchToStage");
        }
        Invoke("SwitchToStage", this.cameraDelay);
    }

    /// <summary>
    /// Moves the first child of backStage under stage with zero local position and rotation; does
    /// nothing when backStage is empty.
    /// </summary>
    void SwitchToStage()
    {
        if (this.backStage.childCount == 0) return;
        Transform target = this.backStage.GetChild(0);
        target.parent = this.stage;
        target.localPosition = Vector3.zero;
        target.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// The queue slot is emptied before StartLoad, so a new request made during this load can fill
    /// it again.
    /// </summary>
    void ContinueToLoadQueued()
    {
        if (this.m_queuedCharacter == null) return;
        CharacterCfgEntry cfg = this.m_queuedCharacter;
        int skinId = this.m_queuedCharacterSkin;
        this.m_queuedCharacter = null;
        this.m_queuedCharacterSkin = 0;
        StartLoad(cfg, skinId);
    }
    
    /// <summary>
    /// Returns early when neither a config nor a controller exists; otherwise destroys the
    /// controller's object, clears stage children and the current config, and by default frees
    /// unused assets.
    /// </summary>
    public void UnloadCharacter(bool unloadUnusedAssets = true)
    {
        if (this.m_currentCharacter == null && this.m_controller == null)
        {
            return;
        }
        if (this.m_controller != null)
        {
            CharacterHelper.DestroyCharacter(this.m_controller.gameObject);
            this.m_controller = null;
        }
        Utility.ClearChildren(this.stage);
        this.m_currentCharacter = null;
        this.m_currentCharacterSkin = 0;

        if (unloadUnusedAssets)
        {
            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// Replaces the controller's attack queue with the combo's abilities.
    /// </summary>
    public void PreviewCombo(AttackSequenceConfig combo)
    {
        List<AnimationController.AttackSequenceSegment> attackSequence = 
            ComboToAttackSequence(this.m_controller, this.m_currentCharacterAbilities, combo.sequence);
        this.m_controller.SetAttackQueue(attackSequence);
    }

    public void PreviewCombo(AttackDirection[] directions, float timeScale)
    {
        if (this.m_controller == null) return;

        List<AnimationController.AttackSequenceSegment> attackSequence = 
            ComboToAttackSequence(this.m_controller, this.m_currentCharacterAbilities, directions, timeScale);
        this.m_controller.SetAttackQueue(attackSequence);
    }

    public void StopPreviewCombo()
    {
        if (this.m_controller == null)
        {
            return;
        }
        this.m_controller.ClearAttackQueue();
    }

    /// <summary>
    /// Skips null abilities and those with no animation for their default direction; each segment
    /// keeps the animation's original timings.
    /// </summary>
    List<AnimationController.AttackSequenceSegment> ComboToAttackSequence(
        AnimationController controller,
        AbilityConfiguration abilityCfg, AbilityPrototype[] comboSequence)
    {
        List<AnimationController.AttackSequenceSegment> result = 
            new List<AnimationController.AttackSequenceSegment>();
        for (int i = 0; i < comboSequence.Length; ++i)
        {
            AbilityPrototype ability = comboSequence[i];
            if (ability == null) continue;
            AttackDirection direction = ability.DefaultDirection;
            string animation = CharacterHelper.GetAbilityAnimation(controller, ability, direction);
            if (string.IsNullOrEmpty(animation)) continue;
            AnimationController.AttackSequenceSegment segment = 
                new AnimationController.AttackSequenceSegment();
            segment.type = AnimationController.AttackSequenceSegment.Type.Attack;
            segment.name = animation;
            segment.times = new AbilityTimes();
            segment.times.useOriginal = true;
            result.Add(segment);
        }
        return result;
    }

    /// <summary>
    /// Returns null without a controller and skips directions that have no Normal ability
    /// animation. Each segment starts at 300 for every phase and is then scaled by timeScale.
    /// </summary>
    List<AnimationController.AttackSequenceSegment> ComboToAttackSequence(
        AnimationController controller,
        AbilityConfiguration abilityCfg, AttackDirection[] directions, float timeScale)
    {
        if (controller == null) return null;

        List<AnimationController.AttackSequenceSegment> result =
            new List<AnimationController.AttackSequenceSegment>();
        for (int i = 0; i < directions.Length; ++i)
        {
            string animation = GetAtrtackDirectionName(directions[i]);
            if (string.IsNullOrEmpty(animation)) continue;
            AnimationController.AttackSequenceSegment segment =
                new AnimationController.AttackSequenceSegment();
            segment.type = AnimationController.AttackSequenceSegment.Type.Attack;
            segment.name = animation;
            AbilityTimes times = new AbilityTimes();
            times.postHit = 300;
            times.telling = 300;
            times.preHit = 300;
            times.recover = 300;
            segment.times = times;
            segment.times.Scale(timeScale);
            result.Add(segment);
        }
        return result;
    }

    /// <summary>
    /// Plays the ability as a straight special attack: Melee uses PlayAttack with original timings,
    /// Spell uses PlaySpell, and any other type or a null animation plays nothing.
    /// </summary>
    public void PreviewSpecial(AbilityPrototype ability)
    {
        if (this.m_controller == null || ability == null) return;

        AttackMove attack = new AttackMove();
        attack.direction = AttackDirection.Straight;
        attack.ability = ability;
        attack.isSpecial = true;

        AbilityTimes times = new AbilityTimes();
        times.useOriginal = true;

        string animation = ability.animation;
        if (animation == null) return;

        switch (ability.type)
        {
        case AbilityPrototype.AbilityType.Melee:
            this.m_controller.PlayAttack(animation, times, attack);
            break;
        case AbilityPrototype.AbilityType.Spell:
            this.m_controller.PlaySpell(animation, attack);
            break;
        }
    }

    /// <summary>
    /// When no character is current, this fills m_currentCharacter from the player's current
    /// character type and loads its abilities; LoadCharacter then treats that as the character on
    /// stage. Returns an empty string when no Normal ability exists for the direction.
    /// </summary>
    string GetAtrtackDirectionName(AttackDirection direction)
    {
        CharacterDataWrapper cdw = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        if (this.m_currentCharacter == null)
        {
            int typeIndex = cdw.TypeIndex;
            this.m_currentCharacter = MonsterMgr.Instance.GetCfg(typeIndex);
        }
        if (this.m_currentCharacterAbilities == null)
        {
            this.m_currentCharacterAbilities = this.m_currentCharacter.LoadAttackAbility();
        }

        AbilityPrototype ap = this.m_currentCharacterAbilities.GetAbility(direction, AttackCategory.Normal);
        string animation = String.Empty;
        if (ap != null)
        {
            animation = ap.animation;
        }

        return animation;
    }
}
