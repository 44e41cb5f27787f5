/*
 * Loads characters into a preview asynchronously, with at most one load in flight and one queued
 * request behind it. A finished load gets its AnimationController set up and is placed on
 * backStage. After cameraDelay seconds it is moved onto stage, and then the queued request starts.
 * Hide cancels the running loader and drops any pending request, but it leaves the displayed
 * character in place.
 */
using UnityEngine;

public class CharacterPreview : MonoBehaviour {
    public float cameraDelay = 0.1f;
    public Transform stage;
    public Transform backStage;
    
    public GameObject characterLoadingIndicator;
    
    AnimationController m_controller;
    
    public AnimationController Controller
    {
        get { return m_controller; }
    }
    
    CharacterCfgEntry m_currentCharacter;
    GameCharacterLoader m_characterLoader;
    
    int m_currentCharacterSkin;
    
    int m_animationMask = 1;
    AnimationScenario m_animationScenario = AnimationScenario.Preview;
    
    CharacterCfgEntry m_loadingCharacter;
    int m_loadingCharacterSkin;
    GameObject m_loadingCharacterObj;
    
    /// <summary>
    /// Only one request can wait behind the current load, and a newer one overwrites the older.
    /// With A loading and then requests for B and C, C loads next and B is dropped.
    /// </summary>
    CharacterCfgEntry m_queuedCharacter;
    int m_queuedCharacterSkin;
    
    public bool LoadCharacter(int index, int skinId)
    {
        var cfg = MonsterMgr.Instance.GetCfg(index);
        return LoadCharacter(cfg, skinId);
    }
    
    public bool LoadCharacter(string name, int skinId)
    {
        var cfg = MonsterMgr.Instance.GetCfg(name);
        return LoadCharacter(cfg, skinId);
    }
    
    public bool LoadCharacter(CharacterCfgEntry cfg, int skinId)
    {
        if (cfg == null)
        {
            return false;
        }
        
        // Character is already displayed, or is already loading
        if (m_currentCharacter == cfg && m_currentCharacterSkin == skinId && m_loadingCharacter == null)
        {
            return false;
        }
        
        if (m_loadingCharacter != null)
        {
            if (m_loadingCharacter == cfg && m_loadingCharacterSkin == skinId)
            {
                return false;
            }
            if (m_queuedCharacter == cfg && m_queuedCharacterSkin == skinId)
            {
                return false;
            }
            
            m_queuedCharacter = cfg;
            m_queuedCharacterSkin = skinId;
            return true;
        }
        
        // Move to loading position
        CharacterLoadingIndicator.SetPosition(Vector2.zero, Vector2.up * Screen.width * 2.0f);
        
        StartLoad(cfg, skinId);
        return true;
    }
    
    private void StartLoad(CharacterCfgEntry cfg, int skinId)
    {
        // The displayed character is destroyed before the new load begins, so the stage is empty
        // while the new one loads.
        UnloadCharacter();
        m_loadingCharacter = cfg;
        m_loadingCharacterSkin = skinId;
        
        var obj = GameCharacterLoader.BeginLoad(cfg, skinId, m_animationMask, false, OnCharacterLoaded);
        // The loader component is kept so Abort can cancel it, and the indicator is activated only
        // when BeginLoad returned an object.
        if (obj != null)
        {
            m_characterLoader = obj.GetComponent<GameCharacterLoader>();
            
            NGUITools.SetActive(characterLoadingIndicator, true);
        }
    }
    
    private void OnCharacterLoaded(GameObject loadedCharacter, object passby, bool aborted)
    {
        NGUITools.SetActive(characterLoadingIndicator, false);
        
        // An aborted load returns right after hiding the indicator; Abort has already cleared the
        // loader and the pending fields.
        if (aborted)
        {
            return;
        }
        
        m_characterLoader = null;
        
        // Late in load, lost visibility
        if (!gameObject.activeSelf)
        {
            m_loadingCharacter = null;
            m_loadingCharacterSkin = 0;
            
            m_queuedCharacter = null;
            m_queuedCharacterSkin = 0;
            
            if (loadedCharacter != null)
            {
                CharacterHelper.DestroyCharacter(loadedCharacter);
                loadedCharacter = null;
            }
            
            Resources.UnloadUnusedAssets();
            return;
        }
        
        // If we failed to load, abort...
        if (loadedCharacter == null)
        {
            m_loadingCharacter = null;
            m_loadingCharacterSkin = 0;
            
            ContinueToLoadQueued();
            return;
        }
        
        m_controller = loadedCharacter.GetComponent<AnimationController>();
        m_controller.isPlayer = true;
        m_controller.scenario = m_animationScenario;
        
        // Cache loaded state
        m_currentCharacter = m_loadingCharacter;
        m_currentCharacterSkin = m_loadingCharacterSkin;
        m_loadingCharacter = null; // no longer loading
        m_loadingCharacterSkin = 0;
        
        // Both roots are emptied so that SwitchToStage's GetChild(0) later picks up this
        // character.
        Utility.ClearChildren(stage);
        Utility.ClearChildren(backStage);
        
        CharacterHelper.SetupCharacter(loadedCharacter, m_currentCharacter.name, backStage, stage);
        loadedCharacter.SetActive(true);
        
        PlayEffect.PlayUIFX(stage.gameObject, EffectConst.FX_SELECT, 0.0f);
        
        DelayedSwitchToStage();
        ContinueToLoadQueued();
    }
    
    private void DelayedSwitchToStage()
    {
        // The pending switch is restarted on each load, so rapid loads switch only once,
        // cameraDelay seconds after the last one.
        if (IsInvoking("SwitchToStage"))
        {
            CancelInvoke("SwitchToStage");
        }
        
        Invoke("SwitchToStage", cameraDelay);
    }
    
    private void SwitchToStage()
    {
        // Returns when backStage has no child, in which case neither the rotation nor the layer is
        // changed.
        if (backStage.childCount == 0)
        {
            return;
        }
        
        var child = backStage.GetChild(0);
        child.parent = stage;
        child.localPosition = Vector3.zero;
        child.localRotation = Quaternion.identity;
        
        // Doesn't work if done during StartLoad...
        stage.localEulerAngles = Vector3.up * 180.0f;
        TransformUtil.SetLayer(stage, LayerMask.NameToLayer("UI(Back)"), true);
    }
    
    private void ContinueToLoadQueued()
    {
        if (m_queuedCharacter == null)
        {
            return;
        }
         
        // Consume queued character
        var next = m_queuedCharacter;
        var nextSkin = m_queuedCharacterSkin;
        m_queuedCharacter = null;
        m_queuedCharacterSkin = 0;
        
        StartLoad(next, nextSkin);
    }
    
    /// <summary>
    /// Passing false skips Resources.UnloadUnusedAssets. Either way, the controller's object is
    /// destroyed and stage is emptied.
    /// </summary>
    public void UnloadCharacter(bool unloadUnusedAssets = true)
    {
        if (m_controller != null)
        {
            CharacterHelper.DestroyCharacter(m_controller.gameObject);
            m_controller = null;
        }
        
        Utility.ClearChildren(stage);
        m_currentCharacter = null;
        m_currentCharacterSkin = 0;
        
        if (unloadUnusedAssets)
        {
            Resources.UnloadUnusedAssets();
        }
    }

    public void Hide()
    {
        Abort();
    }
    
    private void Abort()
    {
        if (m_characterLoader != null)
        {
            m_characterLoader.Abort();
            m_characterLoader = null;
        }
        
        if (m_queuedCharacter != null)
        {
            m_queuedCharacter = null;
            m_queuedCharacterSkin = 0;
        }
        
        if (m_loadingCharacter != null)
        {
            m_loadingCharacter = null;
            m_loadingCharacterSkin = 0;
        }
    }
}
