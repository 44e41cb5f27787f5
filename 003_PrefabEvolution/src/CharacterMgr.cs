/*
 * Keeps one character model per stage object, tracks which configured character, animation and
 * load state each stage has, and moves the camera and highlight to a focused stage. Stage-indexed
 * calls use the _currentCharacters array, which Awake sizes to characterStages, so Awake must run
 * before them. A character is the first child of its stage's transform. SwitchCharacter and
 * LoadCharacter remove that child and hand asset requests to a new CharacterLoader object, and the
 * stage stays in Loading until OnCharacterLoaded reports the result. The first non-empty
 * UpdateCharacterList starts a coroutine that puts the characters named in the initial config onto
 * the stages.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CharacterMgr : MonoBehaviour
{
	/// <summary>
	/// Marks "no character" in _currentCharacters and "not found" for stage lookups, so it is used
	/// for both kinds of index.
	/// </summary>
	public const int INVALID_CHARACTER_INDEX = -1;

	private const string CHARACTER_BASE = "characterbase";

	public static CharacterMgr Instance { get { return s_instance; } }
	/// <summary>
	/// Set in Awake; null until then, and a later Awake on another instance replaces it.
	/// </summary>
	private static CharacterMgr s_instance = null;

	/// <summary>
	/// Applied to the focused character's material in SetFocusEffect; when it equals normalColor,
	/// tinting is skipped.
	/// </summary>
	public Color focusColor = Color.white;
	public Color normalColor = Color.gray;

	public Material[] extraMaterials;

	public GameObject[] characterStages = null;
	public List<CharacterCfg> characterList = null;

	public string characterLayer = "Character";	
	public PartCfg[] parts = null;
	
	public bool mergeSeams = false;

	public string[] defaultAnimations = null;

	public CameraController cameraControl = null;
	public Transform focusLookAtTarget = null;
	/// <summary>
	/// Turning the old stage off before turning the new one on matters because both SetFocusEffect
	/// calls retarget the camera and the last call wins. Setting INVALID_CHARACTER_INDEX turns the
	/// old stage off, but the second call finds no stage, so the camera stays on the old stage.
	/// </summary>
	public int CurrentStageIndex
	{
		get { return _currentStageIndex; }
		set 
		{
			if(_currentStageIndex == value)
			{
				return;
			}
			SetFocusEffect(_currentStageIndex, false);
			SetFocusEffect(value, true);
			_currentStageIndex = value;
		}

	}
	private int _currentStageIndex = INVALID_CHARACTER_INDEX;

	/// <summary>
	/// The setter only changes characters on the stages at that moment. It reads the
	/// SkinnedMeshRenderer from the character's root object, and stages with no child are skipped.
	/// </summary>
	public bool useLightProbe {
		get { return _useLightProbe; }
		set {
			if (_useLightProbe == value) {
				return ;
			}

			_useLightProbe = value;
			for (int i = 0; i < this.characterStages.Length; ++i)
			{
				GameObject go = this.GetCharacterObject(i);
				if (go) {
					Renderer renderer = go.GetComponent<SkinnedMeshRenderer>();
					renderer.useLightProbes = value;
				}
			}
		}
	}
	private bool _useLightProbe = false;

	private void Awake()
	{
		s_instance = this;

		// One entry per stage, all starting at INVALID_CHARACTER_INDEX and Free, so stage indices
		// stay valid for both arrays.
		_currentCharacters = new CurrentCharacterInfo[characterStages.Length];
		for (int i = 0; i < _currentCharacters.Length; i++)
		{
			_currentCharacters[i] = new CurrentCharacterInfo();
			_currentCharacters[i].index = INVALID_CHARACTER_INDEX;
		}
	}

	void Update() {
	}

	/// <summary>
	/// Only the call that finds the list null or empty starts the default load. Later calls replace
	/// the list without reloading, so the indices already stored for the stages now point into the
	/// new list.
	/// </summary>
	public void UpdateCharacterList(CharacterCfg[] characters)
	{
		bool firstUpdate = characterList == null || characterList.Count == 0;
		characterList = new List<CharacterCfg>(characters);

		// load default character
		if (firstUpdate)
		{
			StartCoroutine("LoadDefaultCharacters");
		}
	}

	public int GetCharacterIndex(int stageIndex)
	{
		// Out-of-range stages report no character rather than throwing.
		if (stageIndex < 0 || stageIndex >= _currentCharacters.Length) return INVALID_CHARACTER_INDEX;
		return _currentCharacters[stageIndex].index;
	}

	public string GetCharacterAnimation(int stageIndex)
	{
		if (stageIndex < 0 || stageIndex >= _currentCharacters.Length) return null;
		return _currentCharacters[stageIndex].animation;
	}

	public CharacterCfg GetCharacter(int characterIndex)
	{
		if (characterIndex < 0 || characterIndex >= characterList.Count) return null;
		return characterList[characterIndex];
	}

	public GameObject GetCharacterObject(int stageIndex)
	{
		GameObject stage = GetStage(stageIndex);
		// A stage with no child counts as empty.
		if (stage == null || stage.transform.childCount == 0) return null;

		Transform characterObject = stage.transform.GetChild(0);
		return characterObject.gameObject;
	}

	/// <summary>
	/// Returns the first exact, case-sensitive name match.
	/// </summary>
	private int FindCharacter(string name)
	{
		int count = characterList.Count;
		for (int i = 0; i < count; i++)
		{
			if (characterList[i].name == name) return i;
		}
		return INVALID_CHARACTER_INDEX;
	}

	public GameObject FindStage(string name, out int index)
	{
		for (int i = 0; i < characterStages.Length; i++)
		{
			if (characterStages[i].name == name)
			{
				index = i;
				return characterStages[i];
			}
		}
		// On a miss, index comes back as INVALID_CHARACTER_INDEX together with a null stage.
		index = INVALID_CHARACTER_INDEX;
		return null;
	}
	
	private GameObject GetStage(int stageIndex)
	{
		if (stageIndex < 0 || stageIndex >= characterStages.Length) return null;
		return characterStages[stageIndex];
	}
	
	private ShadowProjector GetStageShadowProjector(int stageIndex)
	{
		GameObject stage = GetStage(stageIndex);
		if(stage == null) return null;

		// The projector is looked up as a sibling named "ShadowProjector" under the stage's
		// parent, not under the stage itself.
		Transform tConcrete = stage.transform.parent.Find("ShadowProjector");
		if (tConcrete == null) return null;

		return tConcrete.GetComponent<ShadowProjector>();
	}

	/// <summary>
	/// An unknown name clears the stage through LoadCharacter with index -1 and returns false. If
	/// the stage already holds no character, that call returns early and nothing changes. If the
	/// stage is Loading, nothing is removed.
	/// </summary>
	public bool SwitchCharacter(int stageIndex, string name)
	{
		int charIndex = FindCharacter(name);
		if (charIndex < 0)
		{
			SwitchCharacter(stageIndex, INVALID_CHARACTER_INDEX);
			return false;
		}
		return SwitchCharacter(stageIndex, charIndex);
	}

	public bool SwitchCharacter(int stageIndex, int charIndex)
	{
		return LoadCharacter(stageIndex, charIndex);
	}

	private void RemoveExistCharacter(int stageIndex)
	{
		GameObject stage = GetStage(stageIndex);
		if (stage == null) return;
		if (stage.transform.childCount > 0)
		{
			Transform c = stage.transform.GetChild(0);
			// DestroyImmediate removes the child right away, so GetChild(0) and childCount already
			// exclude it when the new character is attached. A deferred Destroy would keep it
			// until the end of the frame.
			GameObject.DestroyImmediate(c.gameObject);
		}
	}

	public bool SwitchAnimation(int stageIndex, string name)
	{
		GameObject stage = GetStage(stageIndex);
		if (stage == null) return false;
		if (stage.transform.childCount == 0) return false;
		Transform character = stage.transform.GetChild(0);
		if (character == null) return false;

		// When the clip is missing, all animation on the character stops and the recorded
		// animation name is left unchanged.
		if (character.animation.GetClip(name) == null)
		{
			character.animation.Stop();
			return false;
		}

		// Stopping first makes a repeated request for the current clip blend in again from the
		// start, rather than leave it running as it is.
		if (_currentCharacters[stageIndex].animation == name)
		{
			character.animation.Stop();
		}
		character.animation.CrossFade(name, 0.3f);
		_currentCharacters[stageIndex].animation = name;
		return true;
	}
	
	/// <summary>
	/// Called for both on and off. Each call shows or hides the "Ring" sibling under the stage's
	/// parent and points the camera at this stage. The color change is skipped when the stage has
	/// no character or renderer.
	/// </summary>
	private void SetFocusEffect(int stageIndex, bool on)
	{
		GameObject stage = GetStage(stageIndex);
		if(stage == null) return;
				
		Transform ringT = stage.transform.parent.FindChild ("Ring");
		if(ringT)
			ringT.gameObject.SetActive(on);

		if(cameraControl != null)
		{
			cameraControl.target = stage.transform;
			cameraControl.UpdateCamera();
		}

		GameObject chatacterObject = GetCharacterObject(stageIndex);
		if (!chatacterObject) return;
		
		SkinnedMeshRenderer sMRenderer = chatacterObject.GetComponentInChildren<SkinnedMeshRenderer>();
		if (!sMRenderer) return;

		//don't revert color if focusColor == normalColor
		if(focusColor != normalColor)
		{
			sMRenderer.material.color = on ? focusColor : normalColor;
		}
	}

	/// <summary>
	/// Rebuilds the current character of assetInfo.stage from recorded part choices instead of from
	/// the config. The old child is removed before the recorded index is checked. Unlike
	/// LoadCharacter, it neither checks nor sets the Loading status. A return of true only means
	/// the requests were queued.
	/// </summary>
	public bool ReloadCharacter(CharacterAssetInfo assetInfo)
	{
		GameObject stage = GetStage(assetInfo.stage);
		if (stage == null) return false;
		RemoveExistCharacter(assetInfo.stage);

		int charIndex = _currentCharacters[assetInfo.stage].index;
		if (charIndex < 0 || charIndex >= characterList.Count) return false;

		string baseName = assetInfo.GetBaseName();
		IAssetRequest baseRequest = AssetMgr.Instance.GetAsset(baseName, 
			ref assetInfo.baseVersion,
			CHARACTER_BASE, typeof(GameObject));
		if (baseRequest == null) return false;
		
		GameObject characterRoot = new GameObject("LoadingCharacter_" + assetInfo.character);
		CharacterLoader loader = characterRoot.AddComponent<CharacterLoader>();

		loader.stageIndex = assetInfo.stage;
		loader.characterName = assetInfo.character;
		loader.root = stage.transform;
		loader.baseRequest = baseRequest;
		loader.assetInfo = assetInfo;
		loader.mergeSeams = mergeSeams;

		// The torso is queued first and skipped in the loop below, so when present it is always
		// the first entry in partRequests.
		CharacterAssetInfo.PartAssetInfo torsoPart = assetInfo.Get("torso");
		if (torsoPart != null)
		{
			CharacterPartRequest partRequest = MakePartRequestByInfo(torsoPart, assetInfo);
			if (partRequest != null) loader.partRequests.Add(partRequest);
		}

		foreach (CharacterAssetInfo.PartAssetInfo part in assetInfo.GetParts())
		{
			if (part.part == "torso") continue;
			CharacterPartRequest partRequest = MakePartRequestByInfo(part, assetInfo);
			if (partRequest != null) loader.partRequests.Add(partRequest);
		}
		
		return true;
	}

	/// <summary>
	/// Asking for the character the stage already has returns true without reloading. A stage in
	/// Loading refuses any change. The old character is removed and the index reset before
	/// charIndex is checked, so an invalid charIndex leaves the stage empty and returns false.
	/// </summary>
	private bool LoadCharacter(int stageIndex, int charIndex)
	{
		GameObject stage = GetStage(stageIndex);
		if (stage == null) return false;

		int currentCharIndex = _currentCharacters[stageIndex].index;
		if (charIndex == currentCharIndex) return true;

		if (_currentCharacters[stageIndex].status == CharacterStageStatus.Loading)
		{
			Debug.Log(string.Format("Staget {0} is already loading.", stageIndex));
			return false;
		}

		RemoveExistCharacter(stageIndex);
		_currentCharacters[stageIndex].index = INVALID_CHARACTER_INDEX;

		if (charIndex < 0 || charIndex >= characterList.Count) return false;
		CharacterCfg cfg = GetCharacter(charIndex);
		if (cfg == null) return false;

		CharacterAssetInfo assetInfo = new CharacterAssetInfo() ;
		assetInfo.stage = stageIndex;
		assetInfo.character = cfg.name;

		string baseName = assetInfo.GetBaseName();
		IAssetRequest baseRequest = AssetMgr.Instance.GetAsset(baseName, 
			ref assetInfo.baseVersion,
			CHARACTER_BASE, typeof(GameObject));
		if (baseRequest == null) return false;

		GameObject characterRoot = new GameObject("LoadingCharacter_" + cfg.name);
		CharacterLoader loader = characterRoot.AddComponent<CharacterLoader>();

		loader.stageIndex = stageIndex;
		loader.characterName = cfg.name;
		loader.root = stage.transform;
		loader.baseRequest = baseRequest;
		loader.assetInfo = assetInfo;
		loader.mergeSeams = mergeSeams;

		// The body request is queued before the other parts, which follow in config order. Passing
		// false picks the first model and the first material of each part.
		CharacterPartRequest bodyPartRequest = MakePartRequest(cfg, cfg.body, assetInfo, false);
		if(bodyPartRequest != null) loader.partRequests.Add(bodyPartRequest); 

		for (int i = 0; i < cfg.parts.Count; i++)
		{
			CharacterPartCfg part = cfg.parts[i];
			CharacterPartRequest partRequest = MakePartRequest(cfg, part, assetInfo, false);
			if (partRequest != null) loader.partRequests.Add(partRequest);
		}

		// The index and Loading status are stored only after every request is built. Earlier
		// returns after the removal leave the stage with INVALID_CHARACTER_INDEX and its old
		// status.
		_currentCharacters[stageIndex].index = charIndex;
		_currentCharacters[stageIndex].status = CharacterStageStatus.Loading;
		
		return true;
	}

	public void OnCharacterLoaded(int stageIndex,bool success)
	{
		// On failure the stage goes back to Free but keeps its character index, so asking for the
		// same character again returns true without a reload.
		_currentCharacters[stageIndex].status = success ? CharacterStageStatus.Loaded : CharacterStageStatus.Free;
		if (success)
		{
			// Tries the default animations in order until the character has one of them. For
			// example, with {"idle","stand"} and no "idle" clip, the first attempt stops animation
			// and "stand" plays.
			for (int i = 0; i < defaultAnimations.Length; i++)
			{
				if (SwitchAnimation(stageIndex, defaultAnimations[i])) break;
			}

			AttachShadowProjector (stageIndex);
		}
	}
	
	/// <summary>
	/// Works only when the stage has an active projector. It targets both rump bones when both are
	/// found; otherwise it targets the whole character.
	/// </summary>
	private void AttachShadowProjector(int stageIndex)
	{
		ShadowProjector shadowProjector = GetStageShadowProjector(stageIndex);
		if (shadowProjector == null || !shadowProjector.gameObject.activeSelf)
		{
			return;
		}

		GameObject character = GetCharacterObject(stageIndex);
		Transform leftTarget = Utility.FindChild(character.transform, "_Rump_L");
		Transform rightTarget = Utility.FindChild(character.transform, "_Rump_R");

		if(null == leftTarget || null == rightTarget)
		{
			shadowProjector.targets = new Transform[]{character.transform};
		}
		else
		{
			shadowProjector.targets = new Transform[]{leftTarget, rightTarget};
		}
	}

	/// <summary>
	/// With random set, the index is (int)(Count * Random.value). For Count 3 and value 0.5 that
	/// gives 1. Random.value can reach 1, giving index == Count, which the range check rejects. A
	/// part with no models or materials yields null, and the callers skip it.
	/// </summary>
	private CharacterPartRequest MakePartRequest(CharacterCfg cfg, CharacterPartCfg part, CharacterAssetInfo assetInfo, bool random)
	{
		if (cfg == null || part == null) return null;
		
		int modelIdx = random ? (int)(part.models.Count * Random.value) : 0;
		if (modelIdx < 0 || modelIdx >= part.models.Count) return null;
		CharacterPartModelCfg model = part.models[modelIdx];
		CharacterAssetInfo.PartAssetInfo assetModelInfo = null;
		
		CharacterPartModelMaterialCfg material = null;
		int matIdx = random ? (int)(model.materials.Count * Random.value) : 0;
		if (matIdx >= 0 && matIdx < model.materials.Count)
		{
			material = model.materials[matIdx];
		}
		else
		{
			return null;
		}

		// Records the chosen model and material in assetInfo, so ReloadCharacter can later rebuild
		// the same choice.
		assetModelInfo = assetInfo.AddOrUpdate(part.name, model.name, material.name);
		
		CharacterPartRequest request = new CharacterPartRequest();
		request.name = part.name;
		string modelName = assetInfo.GetModelName(assetModelInfo);
		// The renderer object and the bone names are two sub-assets of the same model asset and
		// share modelVersion by ref.
		request.modelRequest = AssetMgr.Instance.GetAsset(modelName,
			ref assetModelInfo.modelVersion,
			"rendererobject", typeof(GameObject));
		request.boneNamesRequest = AssetMgr.Instance.GetAsset(modelName,
			ref assetModelInfo.modelVersion,
			"bonenames", typeof(StringHolder));
		
		string materialName = assetInfo.GetMaterialName(assetModelInfo);
		// The material is requested only when assetInfo produces a non-empty name; otherwise
		// materialRequest stays unset.
		if (!string.IsNullOrEmpty(materialName))
		{
			request.materialRequest = AssetMgr.Instance.GetAsset(materialName, 
				ref assetModelInfo.materialVersion,
				typeof(ProceduralMaterial));
		}

		return request;
	}

	/// <summary>
	/// Same request layout as MakePartRequest, built from a part choice already recorded in
	/// assetInfo instead of from the config.
	/// </summary>
	private CharacterPartRequest MakePartRequestByInfo(CharacterAssetInfo.PartAssetInfo partInfo, CharacterAssetInfo assetInfo)
	{
		CharacterPartRequest request = new CharacterPartRequest();
		request.name = partInfo.part;

		string modelName = assetInfo.GetModelName(partInfo);
		request.modelRequest = AssetMgr.Instance.GetAsset(modelName,
			ref partInfo.modelVersion,
			"rendererobject", typeof(GameObject));
		request.boneNamesRequest = AssetMgr.Instance.GetAsset(modelName,
			ref partInfo.modelVersion,
			"bonenames", typeof(StringHolder));
		
		string materialName = assetInfo.GetMaterialName(partInfo);
		if (!string.IsNullOrEmpty(materialName))
		{
			request.materialRequest = AssetMgr.Instance.GetAsset(materialName, 
				ref partInfo.materialVersion,
				typeof(ProceduralMaterial));
		}
		
		return request;
	}

	/// <summary>
	/// For example, "hero" gives "hero_characterbase".
	/// </summary>
	private string GetBaseName(string character)
	{
		return string.Format("{0}_{1}", character, CHARACTER_BASE);
	}

	private string GetModelName(string character, string part, string model)
	{
		return string.Format("{0}_{1}_{2}", character, part, model);
	}

	/// <summary>
	/// For example, ("hero","arm","a","red") gives "hero_arm_a_red".
	/// </summary>
	private string GetMaterialName(string character, string part, string model, string material)
	{
		return string.Format("{0}_{1}", GetModelName(character, part, model), material);
	}

	private IEnumerator LoadDefaultCharacters()
	{
		string path = "initialConfig.ab";
		// The current time, as a timestamp, is passed by ref as the version for this request.
		int version = Utility.DateTimeToTimestamp(System.DateTime.Now);
		string name = "initialConfig";
		
		IAssetRequest request = AssetMgr.Instance.GetAsset(path, ref version, name, typeof(InitialConfig));
		// Polls every half second until the request finishes.
		while (!request.isDone)
		{
			yield return new WaitForSeconds(0.5f);
		}
		
		InitialConfig initConfig = request.asset as InitialConfig;
		// If the asset is missing or not an InitialConfig, the coroutine ends without changing any
		// stage.
		if (initConfig == null) yield break;
		GameObject.Instantiate(initConfig);
		// Name i goes to stage i. Names beyond the stage count reach LoadCharacter, which returns
		// false for the missing stage.
		for (int stage = 0; stage < initConfig.characters.Length; stage++)
		{
			SwitchCharacter(stage, initConfig.characters[stage]);
		}
	}

	/// <summary>
	/// Indexed by stage; sized in Awake.
	/// </summary>
	private CurrentCharacterInfo[] _currentCharacters;

	/// <summary>
	/// Serializable so the parts array can be edited in the Unity inspector.
	/// </summary>
	[System.Serializable]
	public class PartCfg
	{
		public string name;
		public bool mergeSeam;
		public Color seamColor;
	}

	public class CurrentCharacterInfo
	{
		public int index;
		public string animation;
		public CharacterStageStatus status = CharacterStageStatus.Free;
	}
	/// <summary>
	/// A stage goes from Free to Loading in LoadCharacter, then to Loaded or back to Free in
	/// OnCharacterLoaded.
	/// </summary>
	public enum CharacterStageStatus
	{
		Free,
		Loading,
		Loaded
	}
}
