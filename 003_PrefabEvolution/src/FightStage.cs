/*
 * Runs a two-character fight scene through one scene-wide instance: it loads a player and an
 * opponent asynchronously onto their stage transforms, forwards hits between their
 * AnimationControllers, and can decide opponent attack outcomes from the player's block or dodge
 * state. Awake records the local poses of the player, opponent and camera stages, so
 * InitStageContext can restore them and the hit shake can return to them. Slow motion sets
 * Time.timeScale, and Update ends it once real time passes a stored deadline. The hit shake tweens
 * one stage out and back with iTween, and m_currentHitPauseCfg marks it busy so only one shake
 * runs at a time.
 */
using System;
using UnityEngine;

public class FightStage : MonoBehaviour
{
    [Serializable]
    public class FightCharacterCfg
    {
        public string name;
    }
    
    public Transform stagePlayer;
    public Transform stageOpponent;
    public Transform stageCamera;

    public TimerMgr timerMgr;

    /// <summary>
    /// Read only when a character finishes loading; changing it afterwards leaves already loaded
    /// controllers with whatever handler they got.
    /// </summary>
    public bool mockResultEnabled = true;
    public float opponentDefaultScale = 1.1f;
    /// <summary>
    /// Multiplies opponentDefaultScale; for example 1.1 × 1.2 gives a uniform opponent scale of
    /// 1.32.
    /// </summary>
    float m_opponentExtraScale = 1f;

    AnimationController m_opponetController;
    AnimationController m_playerController;
    MockResultType m_mockResult;

    /// <summary>
    /// Real-time deadline for a timed slow motion; 0 means none is pending.
    /// </summary>
    float m_timeScaleCompletedTime = 0f;
    
    /// <summary>
    /// Non-null from a successful BeginLoad until OnCharacterLoaded runs for that side;
    /// LoadingPlayer and LoadingOpponent report this.
    /// </summary>
    GameObject m_playerLoader;
    GameObject m_opponentLoader;

    /// <summary>
    /// Captured once in Awake and used as the rest poses for restoring the stage and for the shake
    /// tween.
    /// </summary>
    Vector3     m_stagePlayerOriginPosition;
    Quaternion  m_stagePlayerOriginRotation;
    Vector3     m_stageOpponentOriginPosition;
    Quaternion  m_stageOpponentOriginRotation;
    Vector3     m_stageCameraOriginPosition;
    Quaternion  m_stageCameraOriginRotation;

    public delegate void CharacterChangedHandler(bool isPlayer, AnimationController controller);
    public event CharacterChangedHandler onCharacterChanged;

    /// <summary>
    /// Set in Awake, so the most recently awakened FightStage is the one returned.
    /// </summary>
    static FightStage s_instance;
    public static FightStage Instance
    {
        get { return s_instance; }
    }

    public AnimationController opponetController
    {
        get { return this.m_opponetController; }
    }

    public AnimationController playerController
    {
        get { return this.m_playerController; }
    }

    public MockResultType MockResult
    {
        get { return this.m_mockResult; }
        set
        {
            if (this.m_mockResult == value)
            {
                return;
            }
            
            this.m_mockResult = value;
        }
    }

    public bool LoadingPlayer
    {
        get { return (this.m_playerLoader != null); }
    }

    public bool LoadingOpponent
    {
        get { return (this.m_opponentLoader != null); }
    }

    public float OpponentExtraScale
    {
        get { return m_opponentExtraScale; }
        set
        {
            // Skips a repeated value; otherwise the scale is rebuilt from the default, so extra
            // scale 2 with default 1.1 gives 2.2, not a compounded value.
            if (this.m_opponentExtraScale == value)
            {
                return;
            }

            this.m_opponentExtraScale = value;
            this.stageOpponent.transform.localScale = Vector3.one * opponentDefaultScale * this.m_opponentExtraScale;
        }
    }

    /// <summary>
    /// Saves the origin poses before any shake or setup moves the stages.
    /// </summary>
    void Awake()
    {
        FightStage.s_instance = this;
        SaveStageOriginParams();
    }
    
    public enum MockResultType
    {
        BlockSuccess,
        BlockFailure,
    }
    
	void SaveStageOriginParams()
	{
        m_stagePlayerOriginPosition = stagePlayer.localPosition;
        m_stagePlayerOriginRotation = stagePlayer.localRotation;
        m_stageOpponentOriginPosition = stageOpponent.localPosition;
        m_stageOpponentOriginRotation = stageOpponent.localRotation;
        m_stageCameraOriginPosition = stageCamera.localPosition;
        m_stageCameraOriginRotation = stageCamera.localRotation;
	}

    void RestoreStageOriginParams()
    {
        stagePlayer.localPosition = m_stagePlayerOriginPosition;
        stagePlayer.localRotation = m_stagePlayerOriginRotation;
        stageOpponent.localPosition = m_stageOpponentOriginPosition;
        stageOpponent.localRotation = m_stageOpponentOriginRotation;
        stageCamera.localPosition = m_stageCameraOriginPosition;
        stageCamera.localRotation = m_stageCameraOriginRotation;
    }

    void Update()
    {
        CheckForTimeScale();
    }

    /// <summary>
    /// Delivers the hit to the side opposite the attacker through SendMessage "OnBeHit", so both
    /// controllers must be loaded.
    /// </summary>
    void OnAttackHit(AttackHitEvent e)
    {
        if (e.isPlayer)
        {
            this.m_opponetController.SendMessage("OnBeHit", e);
        }
        else
        {
            this.m_playerController.SendMessage("OnBeHit", e);
        }
    }

    /// <summary>
    /// Returns false when no config exists for the index; otherwise the result of the load attempt.
    /// </summary>
    public bool LoadCharacter(bool isPlayer, int index, int skinId)
    {
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(index);
        if (cfg == null) return false;
        return LoadCharacter(isPlayer, cfg, skinId);
    }

    public bool LoadCharacter(bool isPlayer, string name, int skinId)
    {
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(name);
        if (cfg == null) return false;
        return LoadCharacter(isPlayer, cfg, skinId);
    }

    /// <summary>
    /// isPlayer travels as the passby object, so OnCharacterLoaded knows which side finished; false
    /// means BeginLoad gave nothing and the loader field is left as it was.
    /// </summary>
    public bool LoadCharacter(bool isPlayer, CharacterCfgEntry cfg, int skinId)
    {
        var loader = GameCharacterLoader.BeginLoad(
            cfg, skinId, 255, true, OnCharacterLoaded, isPlayer);
        if (loader == null) return false;
        if (isPlayer)
        {
            this.m_playerLoader = loader;
        }
        else
        {
            this.m_opponentLoader = loader;
        }
        return true;
    }

    /// <summary>
    /// The loader field is cleared first, so the Loading flags drop even when the character is
    /// null; the aborted flag is not consulted here.
    /// </summary>
    void OnCharacterLoaded(GameObject loadedCharacter, object passby, bool aborted)
    {
        bool isPlayer = (bool)passby;
        if (isPlayer)
        {
            this.m_playerLoader = null;
        }
        else
        {
            this.m_opponentLoader = null;
        }

        // A failed load keeps the previous controller field for that side.
        if (loadedCharacter == null) return;

        AnimationController anim = loadedCharacter.GetComponent<AnimationController>();
        anim.isPlayer = isPlayer;

        if (isPlayer)
        {
            m_playerController = anim;
        }
        else
        {
            m_opponetController = anim;
        }

        // Installs the mock hit handlers; the player always succeeds, while the opponent's outcome
        // depends on the player's state and MockResult.
        if (mockResultEnabled)
        {
            if (isPlayer)
            {
                anim.aboutToHitLogicHandler = PlayerAboutToHitLogicHandler;
            }
            else
            {
                anim.aboutToHitLogicHandler = OpponentAboutToHitLogicHandler;
            }
        }
        
        // Whatever sat under the stage, including an earlier character, is removed before the new
        // one is set up there.
        Transform stage = isPlayer ? stagePlayer : stageOpponent;
        Utility.ClearChildren(stage);
        CharacterHelper.SetupCharacter(loadedCharacter, null, stage, null);
        loadedCharacter.SetActive(true);

        // Subscribers learn of the new controller only after it is on stage and active.
        if (onCharacterChanged != null) onCharacterChanged(isPlayer, anim);
    }

    public void UnloadCharacters()
    {
        UnloadCharacter(true);
        UnloadCharacter(false);
    }

    /// <summary>
    /// Destroys the side's character if present, nulls its controller and clears any remaining
    /// children of that stage.
    /// </summary>
    public void UnloadCharacter(bool isPlayer)
    {
        if (isPlayer)
        {
            if (this.m_playerController != null)
            {
                CharacterHelper.DestroyCharacter(this.m_playerController.gameObject);
            }
            this.m_playerController = null;
        }
        else
        {
            if (this.m_opponetController != null)
            {
                CharacterHelper.DestroyCharacter(this.m_opponetController.gameObject);
            }
            this.m_opponetController = null;
        }

        Transform stage = isPlayer ? stagePlayer : stageOpponent;
        Utility.ClearChildren(stage);
    }

    public void Block(bool block)
    {
        return;
    }

    /// <summary>
    /// Turns the opponent's current attack direction into a deflect direction and plays it on the
    /// player; nothing happens while the opponent has no current attack.
    /// </summary>
    public void Deflect()
    {
        AttackCfg myAttack = this.m_opponetController.CurrentAttack;
        if (myAttack == null) return;
        AttackDirection direction = AnimationController.AttackDirectionToDeflectDirection(myAttack.direction);
        m_playerController.PlayDeflect(direction);
    }
    
    public bool Deflect(AttackDirection direction)
    {
        return this.m_playerController.PlayDeflect(direction);
    }

    public bool Dodge(AnimationController.DefendDirection direction)
    {
        return false;
    }

    /// <summary>
    /// Ignores a normal scale or a non-positive duration; the deadline uses real time, so the
    /// slowdown does not stretch it. At real time 10 with duration 0.5, the first Update at or
    /// after 10.5 restores scale 1; another call before then replaces the deadline.
    /// </summary>
    public void SlowMotion(float timeScale, float duration)
    {
        if (timeScale == 1f || duration <= 0f) return;
        m_timeScaleCompletedTime = Time.realtimeSinceStartup + duration;
        SlowMotion(timeScale);
    }

    /// <summary>
    /// Untimed: lasts until CancelSlowMotion, but a deadline still pending from a timed call will
    /// reset it when that deadline passes.
    /// </summary>
    public void SlowMotion(float timeScale)
    {
        Time.timeScale = timeScale;
    }
    
    public void CancelSlowMotion()
    {
        Time.timeScale = 1f;
    }

    void CheckForTimeScale()
    {
        // Zeroing the deadline before cancelling stops later frames from resetting the time scale
        // again.
        if (m_timeScaleCompletedTime == 0f || Time.realtimeSinceStartup < m_timeScaleCompletedTime) return;
        m_timeScaleCompletedTime = 0f;
        CancelSlowMotion();
    }

    AnimationController.LogicResult PlayerAboutToHitLogicHandler(
        AnimationController controller, AttackCfg attack, object passby)
    {
        AnimationController.LogicResult result = new AnimationController.LogicResult();
        result.result = AnimationController.Result.Success;
        return result;
    }

    /// <summary>
    /// Starts from Success and checks blocking before dodging: a blocking player gets Blocked or
    /// BlockFailure from MockResult, a dodging player gets Dodged only when the dodge direction
    /// matches the attack, and anything else stays Success. Requires playerController to be loaded.
    /// </summary>
    AnimationController.LogicResult OpponentAboutToHitLogicHandler(
        AnimationController controller, AttackCfg attack, object passby)
    {
        AnimationController.LogicResult result = new AnimationController.LogicResult();
        result.result = AnimationController.Result.Success;
        AnimationController other = playerController;
        if (other.IsBlocking)
        {
            if (this.m_mockResult == MockResultType.BlockSuccess)
            {
                result.result = AnimationController.Result.Blocked;
            }
            else
            {
                result.result = AnimationController.Result.BlockFailure;
            }
        }
        else if (other.IsDodging)
        {
            if (DirectionHelper.IsDodgeDirectionCorrect(other.DodgingDirection, attack.direction))
            {
                result.result = AnimationController.Result.Dodged;
            }
            else
            {
                result.result = AnimationController.Result.Success;
            }
        }
        return result;
    }

    /// <summary>
    /// Non-null for the whole out-and-back shake and cleared only in OnShakeReturnFinish; it also
    /// tells ShakeCharacter that a shake is running.
    /// </summary>
    FightConfiguration.HitEffectCfg m_currentHitPauseCfg;
    bool m_isShakingPlayer;
    /// <summary>
    /// Returns false while a shake is running or when the side's backDuration is not positive. The
    /// offset sign follows the origin's z, so an origin at z = -2 uses sign -1. Each leg takes half
    /// of backDuration (0.2 gives 0.1 out and 0.1 back) and ignores the time scale, so it runs at
    /// full speed during slow motion.
    /// </summary>
    public bool ShakeCharacter(bool isPlayer)
    {
        if (m_currentHitPauseCfg != null) return false;

        m_isShakingPlayer = isPlayer;
        var backCfg = m_isShakingPlayer ? GameCore.FightCfg.hitEffectPlayer : GameCore.FightCfg.hitEffectOpponent;
        if (backCfg.backDuration <= 0f) return false;

        m_currentHitPauseCfg = backCfg;

        var originPosition = m_isShakingPlayer ? m_stagePlayerOriginPosition : m_stageOpponentOriginPosition;
        float sign = originPosition.z >= 0f ? 1 : -1;
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", originPosition, "to", originPosition + sign * backCfg.backOffset, "time", backCfg.backDuration / 2f,
            "ignoretimescale", true, "easetype", backCfg.backEaseType, "onupdate", "OnShakeBackUpdate", "oncomplete", "OnShakeBackFinish"));
        return true;
    }

    /// <summary>
    /// iTween onupdate target; applies the interpolated position to whichever side is shaking.
    /// </summary>
    void OnShakeBackUpdate(Vector3 pos)
    {
        if (m_isShakingPlayer)
        {
            this.stagePlayer.transform.localPosition = pos;
        }
        else
        {
            this.stageOpponent.transform.localPosition = pos;
        }
    }

    /// <summary>
    /// Second leg: tweens from the offset back to the origin with the return easing, then calls
    /// OnShakeReturnFinish.
    /// </summary>
    void OnShakeBackFinish()
    {
        var cfg = m_currentHitPauseCfg;
        if (cfg == null) return;

        var originPosition = m_isShakingPlayer ? m_stagePlayerOriginPosition : m_stageOpponentOriginPosition;
        float sign = originPosition.z >= 0f ? 1 : -1;
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", originPosition + sign * cfg.backOffset, "to", originPosition, "time", cfg.backDuration / 2f,
            "ignoretimescale", true, "easetype", cfg.returnEaseType, "onupdate", "OnShakeBackUpdate", "oncomplete", "OnShakeReturnFinish"));
    }

    /// <summary>
    /// Clearing the config lets the next ShakeCharacter call start.
    /// </summary>
    void OnShakeReturnFinish()
    {
        m_currentHitPauseCfg = null;
    }

    public StageContext m_stageContext;

    /// <summary>
    /// The stage config is loaded and the origin poses restored before the context initializes, so
    /// it starts from the poses captured in Awake.
    /// </summary>
    public void InitStageContext()
    {
        FightStageCfg.Instance.Load();

        RestoreStageOriginParams();

        // 初始化战斗舞台
        m_stageContext.Init();
    }

    public void ClearStageContext()
    {
        m_stageContext.Clear();
    }

    public StageContext StageContext
    {
        get { return m_stageContext; }
    }
}
