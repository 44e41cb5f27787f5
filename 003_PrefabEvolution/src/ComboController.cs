/*
 * Matches a stream of attack directions against the current character's combo trigger sequences.
 * When a fight starts, the combo configurations of the character's active COMBOS skills are
 * collected and loaded into a trie keyed by each trigger's digit string. Each Detection call
 * appends one direction and drops the oldest inputs until the buffer is a prefix of some trigger.
 * It fires onRemoveSequence, onAddSequence and onClear so listeners can mirror the buffer. A
 * complete trigger returns its combo and empties the buffer.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AlgoLib;
using System.Linq;
using com.belnera.smash.proto;

public class ComboController : MonoBehaviour {
	private static ComboController _instance;
	/// <summary>
	/// Keys are the concatenated integer values of a trigger's directions and values are combo ids;
	/// when two combos share a trigger, the first one added keeps the key.
	/// </summary>
	private Trie<int> trieCombo = new Trie<int>();
	/// <summary>
	/// After each Detection call this is either empty or a prefix of at least one trigger key.
	/// </summary>
	private List<AttackDirection> attackSequence = new List<AttackDirection>();
	private List<ComboConfiguration> combos = new List<ComboConfiguration>();
	public Action<List<AttackDirection>> onSequenceChanged;
	public Action<List<string>, string> onAddSequence;
	public Action onRemoveSequence;
	public Action<string, bool> onClear;
	
	public static ComboController Instance {
		get {
			return _instance;
		}
	}
	
	void Awake() {
		_instance = this;
	}
	
	void Start () {
		FightMgr.Instance.onFightStart += HandleFightStart;
	}
	
	void HandleFightStart ()
	{
		CreatComboTrie();
	}
	public void CreatQueueDictionary(List<ComboConfiguration> combos){
		trieCombo.Clear();
		if(combos.Count == 0)
			return;
		foreach(ComboConfiguration combo in combos) {
			List<AttackDirection> queue = new List<AttackDirection>(combo.triggerSequence);
			string triggerSequence = SequenceToString(queue);
			if(!trieCombo.ContainsKey(triggerSequence)){
				trieCombo.Add(triggerSequence, combo.id);
				
			}
		}
		
	}

	// use only when sequence is changed
	bool Check(out List<string> matchElements){
		// Fills matchElements with every trie key that starts with the current buffer string; an
		// empty trie gives an empty list and false.
		matchElements = new List<string>();
		if(trieCombo.Count == 0)
			return false;
		string sequence = SequenceToString(attackSequence);
		var list = trieCombo.GetByPrefix(sequence);
		int count = list.Count();
		if(count!=0){
			for(int i=0;i<count;i++){
				matchElements.Add(list.ElementAt(i).Key);
			}
			
			return true;
		}
		return false;
	}

	public ComboConfiguration Detection(AttackDirection attackDir){
		if(attackDir == AttackDirection.N || attackDir == AttackDirection.W) {
			// N and W inputs are stored as their mirrored direction, while trigger sequences are
			// converted without mirroring.
			attackDir = ControllerMgr.GetMirrorDirection(attackDir);
		}
		attackSequence.Add(attackDir);
		
		List<string> key = null;
		// Sliding window: if a trigger's string were "123" and the buffer were "12" when 2
		// arrives, "122", "22" and "2" are each rejected and dropped in turn, firing
		// onRemoveSequence three times and leaving the buffer empty.
		while(attackSequence.Count != 0 && !Check(out key)){
			RemoveSequence();
			attackSequence.RemoveAt(0);
		}
		if(attackSequence.Count == 0){
			Clear(String.Empty, false);
			return null;
		}
		string value = SequenceToString(attackSequence);
		AddSequence(key, value);
		// An exact key means the whole trigger has been entered, not just a prefix of it.
		if(trieCombo.ContainsKey(value)){
			ComboConfiguration combo = GetComboById(trieCombo[value]);
			Clear(value, true);
			attackSequence.Clear();
			return combo;
		}else{
			return null;
		}
	}
	string SequenceToString(List<AttackDirection> triggerSequence){
		string value = String.Empty;
		if(triggerSequence.Count == 0 || triggerSequence == null){	
			return value;
		}
		// Each direction adds its integer value in decimal, so values 1, 0, 2 give "102".
		for(int i=0; i<triggerSequence.Count; i++){
			value += (int)triggerSequence[i];
		}
		return value;
	}
	
	ComboConfiguration GetComboById(int comboId){
		if (combos == null) {
			return null;
		}
		foreach(ComboConfiguration combo in combos) {
			if (combo.id == comboId) {
				return combo;
			}
		}
		return null;
	}

	public void CreatComboTrie(){
		combos.Clear();
        CharacterDataWrapper characterWrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        CharacterCfgEntry character = MonsterMgr.Instance.GetCfg(characterWrapper.TypeIndex);
		if (character == null) {
            CLog.LogError("Character cfg not found: typeIndex=" + characterWrapper.TypeIndex);
			return;
		}
		
        SkillTree tree = characterWrapper.skillTree;
		
		List<Skill> skills = tree.GetActiveSkills (ResearchType.COMBOS);
		
		foreach (Skill skill in skills) {
			DataPrototype prototype = skill.Prototype;
			ComboConfiguration comboConfig = prototype.GetAbility(1) as ComboConfiguration;
			combos.Add(comboConfig);
		}
		// Rebuilds the trie from the freshly collected list; the trie is cleared even when the
		// list is empty.
		CreatQueueDictionary(combos);
	}

	private void AddSequence(List<string> key, string attackSequence){
		if(onAddSequence == null)
			return;
		this.onAddSequence(key, attackSequence);
	}

	private void RemoveSequence(){
		if(onRemoveSequence == null)
			return;
		onRemoveSequence();
	}

	public void ClearAll(){
		attackSequence.Clear();
		Clear(String.Empty, false);
	}

	private void Clear(string key, bool isMatch){
		if(onClear == null)
			return;
		onClear(key, isMatch);
	}

}
