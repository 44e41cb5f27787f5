/*
 * Singleton holding the state of the combo-set screen: stages mapped to ordered combo slots, the
 * selected stage, slot, set item and category, combos grouped by category, and one "new" flag
 * manager per character index. Each selection setter stores the value and raises its event only
 * when the value actually changes. InitData fills allCombos and then groups it by category, while
 * Start subscribes so that flag managers are built when user data loads. Slots are locked while
 * their combo id is -1, and unlocking sets the id to 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class ComboSetMgr : MonoBehaviour
{
    public UINavigableScreen uiscreenComboset;
	private static ComboSetMgr _instance;
	
	public delegate void ComboSetItemSelectedChangedHandler();
	public delegate void ComboSetChangedHandler();
	public delegate void ComboSelectedChangedHandler(AttackSequenceConfig item);
	public delegate void ComboChangedHandler(int index);
	public delegate void SelectedComboCategoryKeyChangedHandler(ComboCategory.Category category);
	
	public event ComboSetItemSelectedChangedHandler ComboSetItemSelectedChanged;
	public event ComboSetChangedHandler ComboSetChanged;
	public event ComboSelectedChangedHandler ComboSelectedChanged;
	public event ComboChangedHandler ComboChanged;
	public event SelectedComboCategoryKeyChangedHandler SelectedComboCategoryKeyChanged;
	
	[System.NonSerialized]
	public List<AttackSequenceConfig> allCombos;
	/// <summary>
	/// -1 means no combo-set item is selected.
	/// </summary>
	private int _selecteedCombosetItem = -1;
	private List<AttackSequenceConfig> listAttackCombo = new List<AttackSequenceConfig>();
	
	/// <summary>
	/// Stage index to its slot list; the slot helpers below index straight into it.
	/// </summary>
	private Dictionary<int, List<AttackSequenceConfig>> attackComboStageDic = new Dictionary<int, List<AttackSequenceConfig>>();
	private int _selectedComboStageIndex = 0;
	/// <summary>
	/// -1 means no slot is selected; the setter skips the slot lookup for negative values.
	/// </summary>
	private int _selectedComboIndex = -1;

	private ComboCategory.Category _selectedCategoryKey;
	private Dictionary<AttackSequenceConfig.Category, List<AttackSequenceConfig>> _comboCategorys;
	
	private Dictionary<int, ComboNewFlagManager> m_comboNewFlagMgrs;


	public static ComboSetMgr Instance {
		get {
			return _instance;
		}
	}
	
	public int SelecteedCombosetItem {
		get
		{
			return _selecteedCombosetItem;
		}
		set
		{
			if (_selecteedCombosetItem == value)
			{
				return;
			}
			_selecteedCombosetItem = value;

			if(ComboSetItemSelectedChanged != null)
				ComboSetItemSelectedChanged();
		}
	}
	
	public Dictionary<int, List<AttackSequenceConfig>> AttackComboStageDic {
		get {
			return attackComboStageDic;
		}
	}
	
	/// <summary>
	/// Throws if the stage key is missing or the index is out of range; IsValidSlotIndex checks
	/// both first.
	/// </summary>
	public AttackSequenceConfig GetCombo(int stageIndex, int comboIndex){
		return attackComboStageDic[stageIndex][comboIndex];
	}
	
	public List<AttackSequenceConfig> GetComboSet(int stageIndex){
		return attackComboStageDic[stageIndex];
	}
	
	public List<AttackSequenceConfig> GetCurrentComboSet(){
		return GetComboSet(_selectedComboStageIndex);
	}
	
	public AttackSequenceConfig GetCurrentCombo(){
		return GetCombo(_selectedComboStageIndex, _selectedComboIndex);
	}
	
	public AttackSequenceConfig GetCombo(int index){
		return GetCombo(_selectedComboStageIndex, index);
	}

	public int SelectedComboStageIndex {
		get
		{
			return _selectedComboStageIndex;
		}
		set
		{
			if (_selectedComboStageIndex == value)
			{
				return;
			}
			_selectedComboStageIndex = value;
			// The index is stored either way, but the change event is raised only if the new stage
			// exists in the dictionary.
			if(attackComboStageDic.ContainsKey(_selectedComboStageIndex) && ComboSetChanged != null)
				ComboSetChanged();
		}
	}
	
	public int SelectedComboIndex {
		get
		{
			return _selectedComboIndex;
		}
		set
		{
			if (_selectedComboIndex == value) {
				return;
			}
			_selectedComboIndex = value;
			AttackSequenceConfig combo = null;
			if(_selectedComboIndex >= 0){
				// Reads from the currently selected stage, so SelectedComboStageIndex must be set
				// before this index.
				combo = attackComboStageDic[_selectedComboStageIndex][_selectedComboIndex];
			}
			if(combo != null && ComboSelectedChanged != null)
				ComboSelectedChanged(combo);
		}
	}
	
    void Awake() {
        _instance = this;
    }

    void Start() {
        PlayerDataMgr.Instance.onUserDataLoaded += CreateComboNewFlagMgrs;
    }

	public void InitData () {
        CreatComboStage();
	}
	
	public void SaveData () {
	}

	void CreatComboStage(){
		Dictionary<int, AttackSequenceConfig> id_combosDic = new Dictionary<int, AttackSequenceConfig>();
		// allCombos ends up referring to the same list object as listAttackCombo, so a later
		// GetAllCombos call that clears that list also empties allCombos.
		allCombos = Instance.GetAllCombos(ref id_combosDic);
		
		
		// Must follow the assignment above, since ConfigComboCategory reads allCombos.
		ConfigComboCategory();
	}
	
	public List<AttackSequenceConfig> GetAllCombos()
	{
		// Rebuilds only while the cached list is empty.
		if(listAttackCombo.Count == 0)
		{
			Dictionary<int, AttackSequenceConfig> id_combosDic = new Dictionary<int, AttackSequenceConfig>();
			GetAllCombos(ref id_combosDic);
		}
		return listAttackCombo;
	}

	public List<AttackSequenceConfig> GetAllCombos(ref Dictionary<int, AttackSequenceConfig> id_combosDic) {
		// Clears the shared list in place and returns that same instance; the dictionary argument
		// is left untouched.
		listAttackCombo.Clear ();

		return listAttackCombo;
	}

	public void SetCurrentCombo(AttackSequenceConfig attackComboCfg,AttackSequenceConfig attackComboCfg2)
	{
		// Returns early only when both are null; otherwise both slots are written, a null one
		// included.
		if (attackComboCfg == null && attackComboCfg2 == null)
				return;
		// Writes two adjacent slots, the selected one and the next, so the selected index plus one
		// must lie inside the stage; only the first index is reported to ComboChanged.
		attackComboStageDic [_selectedComboStageIndex] [SelectedComboIndex] = attackComboCfg;
		attackComboStageDic [_selectedComboStageIndex] [SelectedComboIndex+1] = attackComboCfg2;
		NotifyComboChanged (_selectedComboIndex);
		PreviewStage.Instance.PreviewCombo (attackComboCfg);
	}

    public void SetAppointCombo(int comboIndex, AttackSequenceConfig attackComboCfg)
    {
        if (attackComboCfg == null)
            return;
        // Out-of-range indices and a missing stage are ignored without raising ComboChanged.
        if (!attackComboStageDic.ContainsKey(_selectedComboStageIndex) || comboIndex >= attackComboStageDic[_selectedComboStageIndex].Count || comboIndex < 0)
            return;
        attackComboStageDic[_selectedComboStageIndex][comboIndex] = attackComboCfg;
        NotifyComboChanged(comboIndex);
        PreviewStage.Instance.PreviewCombo(attackComboCfg);
    }

	public void NotifyComboChanged(int index){
		if(ComboChanged!=null)
			ComboChanged(index);
	}
	
	public void ChangeSection(int sectionIndex){
	}
	
	public void UpdateScreen(){
	}
	
	public void AddCombo(AttackSequenceConfig attackComboCfg){
		if(attackComboCfg == null)
			return;
		// Appends a new slot at the end of the selected stage, which must already exist in the
		// dictionary.
		attackComboStageDic[_selectedComboStageIndex].Add(attackComboCfg);
	}
	
	public bool IsComboUnlocked(AttackSequenceConfig combo)
	{
		int playerLevel = PlayerDataMgr.Instance.CurrentCharacter.level;
		
		return IsComboUnlocked(combo, playerLevel);
	}
	
	/// <summary>
	/// Inclusive comparison: a combo needing level 5 is unlocked at level 5.
	/// </summary>
	public static bool IsComboUnlocked(AttackSequenceConfig combo, int characterLevel){
		int level = combo.requiredLevel;
		if(characterLevel >= level)
		{
			return true;
		}
		return false;
	}

	public bool IsValidStageIndex(int stageIndex)
	{
		// Treats keys as running from 0 to Count-1, so this holds only while stage keys are
		// contiguous from 0.
		int maxStageCount = attackComboStageDic.Count;
		if(stageIndex < 0 || stageIndex >= maxStageCount)
			return false;
		return true;
	}
	
	public bool IsValidSlotIndex(int stageIndex, int comboIndex)
	{
		
		bool isValidStageIndex = IsValidStageIndex(stageIndex);
		if(!isValidStageIndex)
			return false;
		
		List<AttackSequenceConfig> comboSet = GetComboSet(stageIndex);
		int maxComboCount = comboSet.Count;
		if(comboIndex < 0 || comboIndex >= maxComboCount)
			return false;
		return true;
	}
	
	public bool IsSlotUnlocked(int stageIndex, int comboIndex)
	{
		if(!IsValidSlotIndex(stageIndex, comboIndex))
			return false;
		
		AttackSequenceConfig combo = GetCombo(stageIndex, comboIndex);
		return IsSlotUnlocked(combo);
	}
	
	public static bool IsSlotUnlocked(AttackSequenceConfig combo){
		// An id of -1 marks a locked slot.
		if(combo.id == -1)
		{
			return false;
		}
		return true;
	}
	
	public bool UnlockSlot(int stageIndex, int comboIndex)
	{
		if(!IsValidSlotIndex(stageIndex, comboIndex))
			return false;
		
		AttackSequenceConfig combo = GetCombo(stageIndex, comboIndex);
		return UnlockSlot(combo);
	}
	
	public static bool UnlockSlot(AttackSequenceConfig combo){
		if(combo.id == -1)
		{
			// Returns true only on the change from locked to unlocked; a slot that is already
			// unlocked gives false.
			combo.id = 0;
			return true;
		}
		return false;
	}
	
	public int FindFirstLockedSlot(int stageIndex){
		if(!IsValidStageIndex(stageIndex))
			return -1;
		
		List<AttackSequenceConfig> comboSet = GetComboSet(stageIndex);
		
		// Gives the first slot whose id is -1, or -1 when every slot is unlocked or the stage is
		// invalid.
		for(int count = comboSet.Count, i = 0; i < count; i++) {
			bool isUnlocked = IsSlotUnlocked(comboSet[i]);
			if(!isUnlocked)
				return i;
		}
		return -1;
	}
	
	public ComboCategory.Category SelectedCategoryKey {
		get {
			return _selectedCategoryKey;
		}
		set {
			if (_selectedCategoryKey == value) {
				return;
			}
			_selectedCategoryKey = value;
			if(SelectedComboCategoryKeyChanged != null)
				SelectedComboCategoryKeyChanged(_selectedCategoryKey);
		}
	}

	public Dictionary<AttackSequenceConfig.Category, List<AttackSequenceConfig>> ComboCategorys {
		get {
			return _comboCategorys;
		}
	}
	
	public void ConfigComboCategory(){
		// Groups allCombos by category, keeping their original order within each group, into a new
		// dictionary that replaces the old one.
		Dictionary<AttackSequenceConfig.Category, List<AttackSequenceConfig>> dic = new Dictionary<AttackSequenceConfig.Category, List<AttackSequenceConfig>>();
		
		List<AttackSequenceConfig> list = allCombos;
		for(int count = list.Count, i = 0; i< count; i++) {
			if(dic.ContainsKey(list[i].category)){
				dic[list[i].category].Add(list[i]);
			}else{
				List<AttackSequenceConfig> l = new List<AttackSequenceConfig>();
				l.Add(list[i]);
				dic.Add(list[i].category, l);
			}
		}
		_comboCategorys = dic;
	}
	
	public AttackSequenceConfig GetCategoryCombo(AttackSequenceConfig.Category category, int comboIndex){
		List<AttackSequenceConfig> combos = GetCategoryCombos(category);
		if(combos == null)
			return null;
		
		if(comboIndex < 0 || comboIndex >=  combos.Count)
			return null;
		
		return combos[comboIndex];
	}
	
	public List<AttackSequenceConfig> GetCategoryCombos(AttackSequenceConfig.Category category){
		// _comboCategorys stays null until ConfigComboCategory has run, so this lookup needs that
		// call first.
		if(_comboCategorys.ContainsKey(category))
		{
			return _comboCategorys[category];
		}else
		{
			return null;
		}
	}

	public void CreateComboNewFlagMgrs()
	{
		// Replaces any earlier managers, so each user-data load starts from fresh flags.
		m_comboNewFlagMgrs = new Dictionary<int, ComboNewFlagManager>();
		int count = PlayerDataMgr.Instance.CharacterCount;
		for (int i = 0; i < count; ++i)
			AddComboNewFlagMrg(i);
	}

	/// <returns>if add success return true.</returns>
	public bool AddComboNewFlagMrg(int characterIndex)
	{
		// Returns false when that character index already has a manager.
		if (m_comboNewFlagMgrs.ContainsKey(characterIndex))
			return false;

		CharacterDataWrapper characterWrapper = PlayerDataMgr.Instance.GetCharacterWrapper(characterIndex);
		// combos stays null, so Init leaves the manager empty and every flag it reports reads
		// false.
		var combos = default(List<AttackSequenceConfig>);
		int characterLevel = characterWrapper.Level;
		ComboNewFlagManager manager = new ComboNewFlagManager();
		manager.Init(combos, characterLevel);
		m_comboNewFlagMgrs.Add(characterIndex, manager);
		return true;

	}

	public ComboNewFlagManager GetComboNewFlagManager(int characterIndex)
	{
		// Throws if CreateComboNewFlagMgrs has not added this index.
		return m_comboNewFlagMgrs[characterIndex];
	}

	public ComboNewFlagManager GetCurComboNewFlagManager()
	{
		int curIndex = PlayerDataMgr.Instance.CurrentCharacterSlotIndex;
		return m_comboNewFlagMgrs[curIndex];
	}
}
