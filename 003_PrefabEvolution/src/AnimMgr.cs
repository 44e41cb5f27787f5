/*
 * Singleton that drives an animation preview scene. At Start it builds an AnimationController for
 * each child of the "characters" object, loads configs, effects and sounds, and selects the first
 * character. UI callbacks then change the character, ability set, option and attack index, and
 * PlayCurAttack turns the current list selections into an AttackMove played on the current
 * controller. Controller phase events come back through the Handle methods, which play attack
 * effects and sounds for the current character type. The current character, its controller, its
 * abilities and the attack index live in private fields set by SetCharacter and SetAbilities.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimMgr : MonoBehaviour 
{
	public bool m_useAnimationOriginalTime = true;

	public AnimCharacterConfig[] m_configs;

	public UIPopupList m_listAbilitySet;

	public UIPopupList m_listCharacters;

	public UIPopupList listCombos;
	public UIPopupList abilityLevelList;
	public UIPopupList optionList;
	public UICheckbox comboCheckBox;

	public Transform m_stageOpponent;

	public Transform m_stagePlayer;

	public Transform m_characters;
	
	public ComboSetConfiguration comboSet;

	public TimerMgr timerMgr;


	/// <summary>
	/// Set in Awake, so GetInstance returns null until this component has awoken, and a later
	/// AnimMgr replaces it.
	/// </summary>
	static AnimMgr m_instance;
	
	/// <summary>
	/// Index into m_configs of the current character.
	/// </summary>
	int m_index;
	
	GameObject m_obj;
	
	int m_characterTypeIndex;
	
	AnimationController m_controller;
	
	/// <summary>
	/// Position in m_abilities, wrapped by NextAttackIndex and PrevAttackIndex and reset to 0 by
	/// ResetAttackIndex.
	/// </summary>
	int m_attackIndex;

    /// <summary>
    /// Selected entry of optionList. It may exceed an attack's option count, in which case
    /// DoCounterAttack passes no option.
    /// </summary>
    int m_optionIndex = 0;

	List<AbilityPrototype> m_abilities;
	
	/// <summary>
	/// Becomes true at the end of InitializeProcess, and UI change callbacks are ignored until
	/// then.
	/// </summary>
	bool m_isInited = false;
	
	UILabel m_labelAnimation;

	UILabel m_labelIndex;

	AnimCharacterConfig m_curConfig;
	
	/// <summary>
	/// Which stage holds the current character. It is also passed to PlayAttackFX as the
	/// player-attack flag.
	/// </summary>
	bool m_isPlayerSide;
	
	void Awake()
	{
		m_instance = this;
	}
	
	public static AnimMgr GetInstance()
	{
		return m_instance;
	}
	
	// Use this for initialization
	void Start () 
	{		
		Init();
	}
	
	// Update is called once per frame
	void Update () {
	}
		
	/// <summary>
	/// The labels are found before InitializeProcess because SetCharacter ends in
	/// RefreshLabelAnimation, which writes them. Controllers are built from each child's AnimSlots
	/// before the characters root is deactivated.
	/// </summary>
	void Init()
	{
		var charactersTrans = GameObject.Find("characters").transform;

		int childCount = charactersTrans.childCount;

		for( int i = 0; i < childCount; i ++ )
		{
			var child = charactersTrans.GetChild(i);

			var slots = child.GetComponent<AnimSlots>();

			var animCfg = new AnimationConfiguration();

			slots.CopyTo(animCfg);

			var controller = CharacterHelper.AddAnimationController(child.gameObject, animCfg);

			AddCharacterChangedListener(controller);
		}

		m_labelAnimation = GameObject.Find("LabelAnimation").GetComponent<UILabel>();
		m_labelIndex = GameObject.Find("LabelIndex").GetComponent<UILabel>();

		// Rebuilt from m_configs so each item's index matches its config, which OnCharacterChange
		// relies on.
		m_listCharacters.items.Clear();
		
		
		for( int i = 0; i < m_configs.Length; i ++ )
		{	
			string name = m_configs[i].m_obj.name;
			m_listCharacters.items.Add(name);
		}

		charactersTrans.gameObject.SetActive(false) ;

		InitializeProcess();

		SoundMgr.timerMgr = timerMgr;
	}

	/// <summary>
	/// Loads the effect prefab path of every character MonsterMgr knows, then two shared effect
	/// sets.
	/// </summary>
	void LoadAllFX()
	{
		var manager = EffectDataConfigManager.Instance;

		int charactersCount = MonsterMgr.Instance.charactersCount;
		for( int i  = 0; i < charactersCount; i ++ )
		{
			CharacterCfgEntry cfgEntry = MonsterMgr.Instance.GetCfg(i);

			manager.Load(cfgEntry.fxPrefabPath);
		}
		manager.Load("fx_fight");
        manager.Load("fx_ui");
	}


	/// <summary>
	/// Without a sound configuration nothing is loaded, not even the fight sounds. A character's
	/// sound config is only initialized when its prefab loads and comes back as an SFXAniformCfg.
	/// </summary>
	private void LoadAllSFX()
	{
		int charactersCount = MonsterMgr.Instance.charactersCount;

		SoundEffectConfiguration sfxCfg = UIObjects.Instance.soundsEffectCfg;

		if ( null == sfxCfg )
		{
			CLog.LogWarning("UIObjects.Instance.soundsEffectCfg is null, fix this!");
			return;
		}

		ResPool pool = sfxCfg.SoundsPool;


		for( int i  = 0; i < charactersCount; i ++ )
		{
			CharacterCfgEntry cfgEntry = MonsterMgr.Instance.GetCfg(i);

			bool ret = pool.Load("sounds", cfgEntry.sfxPrefabPath);

			if ( ret )
			{
				var sfxCharCfg = pool.Get("sounds", cfgEntry.sfxPrefabPath, true) as SFXAniformCfg;

				if ( null != sfxCharCfg )
				{
					sfxCharCfg.Init();
				}
			}
		}


		pool.Load("sounds", SFXConst.PREFAB_FIGHT);
	}

	/// <summary>
	/// MonsterMgr's configs must load before the effect and sound loops, which read its character
	/// count, and before SetCharacter, whose SetAbilities reads them.
	/// </summary>
	void InitializeProcess()
	{
		ResourceMgr.Create();
		MonsterMgr.Instance.LoadCfg();
		LoadAllFX();
		LoadAllSFX();

		SetCharacter(0);

		m_isInited = true;
	}
	
	/// <summary>
	/// The new character keeps the current side, so SetCharacterPosition places it on whichever
	/// stage is active.
	/// </summary>
	public void SetCharacter(int index)
	{
		m_index = index;

		var curConfig = GetCurCharacterConfig();

		SetCharacterConfig(curConfig);

		SetCharacterPosition(m_isPlayerSide);

	}
	
	public void OnCharacterChange()
	{
		if ( !m_isInited )
		{
			return;
		}
		
		int index = UIPopupListUtil.GetListCurIndex(m_listCharacters);
		
		SetCharacter( index );
	}
	
	
	/// <summary>
	/// SetAbilities runs before m_controller is replaced because it only needs the type index.
	/// </summary>
	void SetCharacterConfig( AnimCharacterConfig config )
	{
		m_obj = config.m_obj;
		m_characterTypeIndex = config.m_characterTypeIndex;

		SetAbilities( m_characterTypeIndex );
		
		m_controller = m_obj.GetComponent<AnimationController>();
	}

	public AnimCharacterConfig GetCurCharacterConfig()
	{
		return m_configs[m_index];
	}
	
	public void SwitchPosition()
	{
		SetCharacterPosition( !m_isPlayerSide );
	}
	
	/// <summary>
	/// Hands m_characters and the chosen stage to TransformUtil, then attaches the current
	/// character object under that stage.
	/// </summary>
	void SetCharacterPosition( bool isPlayerSide )
	{
		m_isPlayerSide = isPlayerSide;

		var stage = isPlayerSide ? m_stagePlayer : m_stageOpponent;

		var moveTrans = m_obj;

		TransformUtil.MoveChildrenTo(m_characters, stage, true);
		TransformUtil.AttachChild(stage, moveTrans.transform, true);
	}

	/// <summary>
	/// passBy is read as an AttackMove. Special moves and combo moves always play effects. A plain
	/// move plays none on the player side, and on the opponent side none for character types 0 and
	/// 1. For example, a non-combo move of type 2 on the opponent side still plays.
	/// </summary>
	void PlayAttackFX( AnimationController controller, object passBy, float realTime, float originalTime, EffectTimePoint timePoint, bool isPlayerAttack )
	{
		var attackMove = passBy as AttackMove;


		var combatData = attackMove.ability;
		var isSpecial = attackMove.isSpecial;
		
		int characterType = m_characterTypeIndex;
		bool isCombo = attackMove.activeCombo;
		var character = controller.gameObject;

		// Adaptation is used when the move carries no combo.
		ComboType comboType = ComboType.Adaptation;
		if ( null != attackMove.combo )
		{
			comboType = attackMove.combo.type;
		}

		if ( ! isSpecial ) 
		{
			if ( isPlayerAttack   &&  !isCombo )
			{
				return;
			}

			if ( characterType == 0  ||  characterType == 1 ) 
			{
				if ( ! isCombo )
				{
					return;
				}
			}
		}


		PlayEffect.PlayAttackFX( character, characterType, combatData, timePoint, realTime, originalTime, isCombo, comboType );
	}

	/// <summary>
	/// Each phase handler forwards to PlayAttackFX with its own time point. The telling and
	/// attacking handlers also play the current attack circle's sounds.
	/// </summary>
	void HandleControlleronAttackingBegin(AnimationController controller, object passBy, float realTime, float originalTime )
	{
		PlayAttackFX( controller, passBy, realTime, originalTime, EffectTimePoint.OnAttackingBegin, m_isPlayerSide );

		SoundMgr.PlayAnimationSounds( controller.CurrentAttackCircle.sounds, EffectTimePoint.OnAttackingBegin, m_characterTypeIndex, realTime, originalTime );

	}
	/// <summary>
	/// Plays the current spell's animation sounds and also the sounds tied to the ability in
	/// passBy.
	/// </summary>
	void HandleControlleronSpellTellingBegin(AnimationController controller, object passBy, float realTime, float originalTime )
	{
		PlayAttackFX( controller, passBy, realTime, originalTime, EffectTimePoint.OnSpellTellingBegin, m_isPlayerSide );

		SoundMgr.PlayAnimationSounds( controller.CurrentSpellCfg.sounds, EffectTimePoint.OnSpellTellingBegin, m_characterTypeIndex, realTime, originalTime );

		SoundMgr.PlayAbilitySounds( passBy, EffectTimePoint.OnSpellTellingBegin, m_characterTypeIndex, realTime, originalTime );
	}

	void HandleControlleronAttackFinishingBegin(AnimationController controller, object passBy, float realTime, float originalTime )
	{
		PlayAttackFX( controller, passBy, realTime, originalTime, EffectTimePoint.OnAttackFinishingBegin, m_isPlayerSide );
	}

	void HandleControlleronAttackRecoveringBegin(AnimationController controller, object passBy, float realTime, float originalTime )
	{
		PlayAttackFX( controller, passBy, realTime, originalTime, EffectTimePoint.OnAttackRecoveringBegin, m_isPlayerSide );
	}



	/// <summary>
	/// Like the spell telling handler, this also plays the ability sounds carried by passBy.
	/// </summary>
	void HandleControlleronTellingBegin(AnimationController controller, object passBy, float realTime, float originalTime )
	{
		PlayAttackFX( controller, passBy, realTime, originalTime, EffectTimePoint.OnTellingBegin, m_isPlayerSide );

		SoundMgr.PlayAnimationSounds( controller.CurrentAttackCircle.sounds, EffectTimePoint.OnTellingBegin, m_characterTypeIndex, realTime, originalTime );

		SoundMgr.PlayAbilitySounds( passBy, EffectTimePoint.OnTellingBegin, m_characterTypeIndex, realTime, originalTime );
	}
	
	/// <summary>
	/// Always reports Casted, so every spell the controller asks about goes ahead.
	/// </summary>
	AnimationController.LogicResult  SpellAboutToCastLogicHandler(AnimationController controller, SpellCfg attack, object passby)
	{
		return new AnimationController.LogicResult(){result = AnimationController.Result.Casted};
	}
	
	/// <summary>
	/// Called once per controller in Init. The handlers use this manager's current character type
	/// and side, not per-controller data.
	/// </summary>
	void AddCharacterChangedListener( AnimationController controller )
	{
		controller.spellAboutToCastLogicHandler =  SpellAboutToCastLogicHandler;
		controller.onTellingBegin += HandleControlleronTellingBegin;
		controller.onAttackingBegin += HandleControlleronAttackingBegin;
		controller.onAttackFinishingBegin += HandleControlleronAttackFinishingBegin;
		controller.onAttackRecoveringBegin += HandleControlleronAttackRecoveringBegin;
		controller.onSpellTellingBegin += HandleControlleronSpellTellingBegin;
	}
	
	
	AnimationController.LogicResult PlayerAboutToHitLogicHandler(AnimationController controller, AttackCfg attack, object passby)
	{
		AnimationController.LogicResult result = new AnimationController.LogicResult();
		result.result = AnimationController.Result.Success;
		return result;
	}
	

	/// <summary>
	/// Reads the ability-set index, where 0 means not player and 2 means special, together with the
	/// combo list index and the combo checkbox. With no valid current ability it logs the index and
	/// plays nothing.
	/// </summary>
	public void PlayCurAttack()
	{
		var ability = GetCurAbility();
		
		if ( ability == null )
		{
			var message = string.Format("AbilityPrototype is null! Index:{0}", m_attackIndex);
			CLog.LogError(message);
			return;
		}
		
		var sel = UIPopupListUtil.GetListCurIndex(m_listAbilitySet);


		bool isPlayer = sel != 0;
		bool isSpecial = sel == 2;

        int nComboIndex = UIPopupListUtil.GetListCurIndex(listCombos);

        ComboConfiguration combo = null;
            
        // When byComboType is set, the list index is matched against each combo's type value;
        // otherwise it is used as a position in comboSet.combos.
        if (ComboUiPopuList.Instance.byComboType)
        {
            combo = GetComboByIndex(nComboIndex);
        }
        else
        {
            combo = GetComboByType(nComboIndex);
        }

		bool isCombo = comboCheckBox.isChecked;
		
		PlayAttack( ability, isPlayer, isSpecial, isCombo,  combo);
	}

	/// <summary>
	/// Treats index as a position in comboSet.combos and returns null when there is no comboSet or
	/// the index is out of range. For example, with 3 combos, index 3 gives null.
	/// </summary>
	public ComboConfiguration GetComboByType(int index)
	{
		if ( null == comboSet )
		{
			return null;
		}

		if ( index < 0   ||   index >= comboSet.combos.Length )
		{
			return null;
		}

		return comboSet.combos[index];
	}

    /// <summary>
    /// Returns the first non-null combo whose type, cast to int, equals index, or null when none
    /// matches.
    /// </summary>
    public ComboConfiguration GetComboByIndex(int index)
    {
        if (null == comboSet)
        {
            return null;
        }

        foreach (var com in comboSet.combos)
        {
            if (null == com)
                continue;

            if ((int)(com.type) == index)
                return com;
        }

        return null;
    }

    /// <summary>
    /// Builds a directional AttackMove for a non-special ability. The option name and begin pose
    /// come from the attack config's options at m_optionIndex, or are null and 0 when that index is
    /// past the end. For example, with 2 options and index 2 no option is used.
    /// </summary>
    void DoCounterAttack(AbilityPrototype ability, bool isCombo, ComboConfiguration combo)
    {
        var attackCfg = m_controller.GetAttackCfg( ability.animation );

        var options = attackCfg.options;

        var  attack = new AttackMove();
        attack.direction = ability.DefaultDirection;
        attack.ability = ability;
        attack.activeCombo = isCombo;
        attack.combo = combo;
        attack.animationOption = m_optionIndex < options.Length ? options[m_optionIndex].name : null;

        var beginPose = m_optionIndex < options.Length ? options[m_optionIndex].beginPose : 0;
        // useOriginal is set on the Clone result, not on ability.time itself.
        var timeConfig = ability.time.Clone() as AbilityTimes;

        timeConfig.useOriginal = m_useAnimationOriginalTime;

        var animationName = AttackMoveToAnimation(m_controller, attack);

        // No animation fits this ability and direction, so nothing plays.
        if (animationName == null)
        {
            return;
        }

        // Above 9, neither the option name nor the begin pose is passed to the controller.
        if (m_optionIndex > 9)
        {
            m_controller.PlayAttack(animationName, timeConfig, attack);
        }
        else
        {
            m_controller.PlayAttack(animationName, timeConfig, attack, attack.animationOption, beginPose);
        }

    }
		
    /// <summary>
    /// Special moves always go straight and are flagged special, so PlayAttackFX plays their
    /// effects whatever the side or combo state. Melee abilities play as attacks and spells as
    /// spells; other types play nothing.
    /// </summary>
    void DoSpecialAttack(AbilityPrototype ability)
	{
		var attack = new AttackMove();

		attack.direction = AttackDirection.Straight;
		attack.ability = ability;
		attack.isSpecial = true;

		var timeConfig = ability.time.Clone() as AbilityTimes;
			
		timeConfig.useOriginal = m_useAnimationOriginalTime;
			
		var animationName = ability.animation;

		if ( animationName == null )
		{
			return;
		}
			
		switch(ability.type)
		{
			case AbilityPrototype.AbilityType.Melee:
					m_controller.PlayAttack( animationName, timeConfig, attack );
					break;
					
			case AbilityPrototype.AbilityType.Spell:
					m_controller.PlaySpell( animationName, attack );
					break;
			}
	}


	public void OnActivateNormal( bool mchecked )
	{		
	}

	void PlayAttack(AbilityPrototype ability, bool isPlayer, bool isSpecial, bool isCombo, ComboConfiguration combo)
	{
		if ( ! isSpecial )
		{
            DoCounterAttack(ability, isCombo, combo);
		}
		else
		{
            DoSpecialAttack(ability);
		}
	}

	public void OnAbilitySetChange()
	{
		if ( !m_isInited )
		{
			return;
		}

		SetAbilities( m_characterTypeIndex );
	}
	
	public void OnOptionSetChange()
	{
        m_optionIndex = UIPopupListUtil.GetListCurIndex(optionList);
	}



	/// <summary>
	/// Loads abilities for the ability-set list's selected name. SpecialAbility keeps the previous
	/// list but still resets the index, and an unknown name returns without resetting.
	/// </summary>
	void SetAbilities(int characterTypeIndex)
	{
		var cfg = MonsterMgr.Instance.GetCfg(characterTypeIndex);
		
		AbilityConfiguration abilityCfg = null;

		var type = m_listAbilitySet.selection;
		if ( type.Equals("AttackAbility") )
		{
			abilityCfg = cfg.LoadAttackAbility();

			m_abilities = abilityCfg.abilities;
		}
		else if ( type.Equals("CounterAttackAbility") )
		{
			abilityCfg = cfg.LoadCounterAttack();

			m_abilities = abilityCfg.abilities;
		}
		else if ( type.Equals("SpecialAbility") )
		{
		}
		else
		{
			return;
		}

		ResetAttackIndex();
	}
	

	/// <summary>
	/// Returns the abilityFolder of the first config whose type index matches, or an empty string.
	/// </summary>
	string MonsterTypeToFolderName( int monsterType )
	{
		foreach( var config in m_configs )
        {
			if (config.m_characterTypeIndex == monsterType)
			{
				return config.abilityFolder;
			}
        }

		return string.Empty;
	}
	
	
	/// <summary>
	/// Wraps past the end to 0. For example, with 3 abilities index 2 becomes 3, which exceeds 2,
	/// so it resets to 0.
	/// </summary>
	public void NextAttackIndex()
	{
		m_attackIndex ++;

		if ( m_attackIndex > (GetAbilityCount() - 1) ) 
		{
			m_attackIndex = 0;
		}

		RefreshLabelAnimation();
	}
	
	/// <summary>
	/// Wraps below 0 to the last ability. With an empty list it lands on -1, for which
	/// GetCurAbility returns null.
	/// </summary>
	public void PrevAttackIndex()
	{
		m_attackIndex --;

		if ( m_attackIndex < 0 ) 
		{
			m_attackIndex = GetAbilityCount() - 1;
		}

		RefreshLabelAnimation();
	}		

	public void ResetAttackIndex()
	{		
		m_attackIndex = 0;
		
		RefreshLabelAnimation();
	}
	
	AbilityPrototype GetCurAbility()
	{
		if ( m_abilities == null || m_attackIndex < 0 || m_attackIndex >= m_abilities.Count )
		{
			return null;
		}

		return m_abilities[m_attackIndex];
	}
	
	int GetAbilityCount()
	{
		return m_abilities != null ? m_abilities.Count : 0;
	}
	
	/// <summary>
	/// Shows a 1-based position, so index 0 of 3 reads Count: 1/3. After a reset with no abilities
	/// it reads Ability: None and Count: 1/0.
	/// </summary>
	void RefreshLabelAnimation()
	{
		var ability = GetCurAbility();
		var attackIndex = m_attackIndex; 
		var abilityCount = GetAbilityCount();
		
        string name = ability != null ? ability.name : "None";

		m_labelAnimation.text = string.Format( "Ability: {0}", name);
		m_labelIndex.text = string.Format( "Count: {0}/{1}", attackIndex + 1, abilityCount );
	}
	
	/// <summary>
	/// Plays a stun hit from direction N on the current controller.
	/// </summary>
	public void PlayBeHit()
	{
		var hit = new HitCfg();
		hit.direction = AttackDirection.N;
		
		AnimationController.Trigger trigger = AnimationController.Trigger.Stun;

		m_controller.PlayHit(hit, trigger);
	}

	public void Block(bool block)
	{
	}
	
	public void Dodge()
	{
	}
	
	public void Stun()
	{
	}

	/// <summary>
	/// Picks the animation from the move's ability and direction through CharacterHelper; a null
	/// result means none fits.
	/// </summary>
	string AttackMoveToAnimation( AnimationController controller, AttackMove move )
	{
		return CharacterHelper.GetAbilityAnimation( controller, move.ability, move.direction );
	}


}
