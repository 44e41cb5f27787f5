/*
 * Waits for one character's base request and all of its part requests to finish, then builds the
 * character and removes itself. The build instantiates the base prefab under root and assembles
 * the part renderers, using the skinned path if any part is skinned and the unskinned path
 * otherwise. It then attaches a CharacterAssetSensor carrying assetInfo, destroys the temporary
 * part instances and reports success or failure to CharacterMgr with stageIndex. The requests are
 * disposed after the build, and the loading indicator has the loader registered from Start until
 * OnDestroy.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class CharacterLoader : MonoBehaviour, ITask
{
	/// <summary>
	/// Passed back to CharacterMgr.OnCharacterLoaded to identify which load finished.
	/// </summary>
	public int stageIndex = 0;
	public string characterName = "Unknown";
	public Transform root = null;
	
	/// <summary>
	/// Read without a null check in CheckForCompleted, so it must be assigned before the first
	/// Update.
	/// </summary>
	public IAssetRequest baseRequest = null;
	public List<CharacterPartRequest> partRequests = new List<CharacterPartRequest>();
	
	public CharacterAssetInfo assetInfo = null;
	public bool mergeSeams = false;

	public string Description
	{
		get { return "Loading " + characterName + " ..."; }
	}
	
	/// <summary>
	/// Averages the progress of every non-null sub-request, or returns 1 when there are none.
	/// Example: base 1.0, and one part with model 0.5, bones 1.0 and no material, gives (1 + 0.5 +
	/// 1) / 3 ≈ 0.83.
	/// </summary>
	public float Progress
	{
		get {
			List<IAssetRequest> requests = new List<IAssetRequest>();
			if (baseRequest != null) requests.Add(baseRequest);

			foreach (CharacterPartRequest request in partRequests)
			{
				if (request.boneNamesRequest != null) requests.Add(request.boneNamesRequest);
				if (request.modelRequest != null) requests.Add(request.modelRequest);
				if (request.materialRequest != null) requests.Add(request.materialRequest);
			}

			if (requests.Count == 0) return 1f;

			float progress = 0f;
			foreach (IAssetRequest request in requests)
			{
				progress += request.progress;
			}
			return progress / requests.Count;
		}
	}

	void Start()
	{
		Global.Instance.loadingIndicator.Register(this);
	}

	void OnDestroy()
	{
		Global.Instance.loadingIndicator.Unregister(this);
	}
		
	void Update()
	{
		CheckForCompleted();
	}

	private void CheckForCompleted()
	{
		// Polled every frame, returning until the base request and every part request are done.
		if (!baseRequest.isDone) return;

		foreach (CharacterPartRequest request in partRequests)
		{
			if (!request.isDone) return;
		}

		// Runs before disposal because CreateCharacter reads assets out of the requests.
		CreateCharacter();
		baseRequest.Dispose();
		foreach (CharacterPartRequest request in partRequests)
		{
			request.Dispose();
		}

		// Destroying the object triggers OnDestroy, which unregisters from the loading indicator.
		GameObject.Destroy(this.gameObject);
	}
	
	private void ShowLoaded()
	{
		Debug.Log(string.Format("baseRequest={0}", baseRequest.asset));
		foreach (CharacterPartRequest request in partRequests)
		{
			Debug.Log(string.Format("modelRequest={0} boneNamesRequest={1} materialRequest={2}",
				string.IsNullOrEmpty(request.modelRequest.error) ? request.modelRequest.asset.name : request.modelRequest.error,
				string.IsNullOrEmpty(request.boneNamesRequest.error) ? request.boneNamesRequest.asset.name : request.boneNamesRequest.error,
				string.IsNullOrEmpty(request.materialRequest.error) && request.materialRequest.asset != null ? request.materialRequest.asset.name : request.materialRequest.error));
		}
	}

	private void CreateCharacter()
	{
		// The torso is required; without it, failure is reported and nothing is built.
		CharacterPartRequest bodyPart = GetPartRequest("torso");
		if (bodyPart == null)
		{
			Debug.LogError(string.Format("CreateCharacter failed: body part request not found!"));
			CharacterMgr.Instance.OnCharacterLoaded(stageIndex, false);
			return;
		}
		
		bool hasJoint = false;
		
		List<CharacterAssembler.PartCfg> cfgs = new List<CharacterAssembler.PartCfg>();
		// Assembly order follows CharacterMgr's part list, not partRequests, and parts with no
		// request are skipped.
		foreach (CharacterMgr.PartCfg part in CharacterMgr.Instance.parts)
		{		
			CharacterPartRequest request = GetPartRequest(part.name);
			if (request == null) continue;
			
			CharacterAssembler.PartCfg cfg = new CharacterAssembler.PartCfg();
			cfg.color = part.seamColor;
			cfg.mergeSeam = part.mergeSeam;
			cfg.name = part.name;
			// Each read of r instantiates a fresh model copy, so it is read once and kept in cfg.r
			// until destroyed below.
			Renderer r = request.r;
			
			// Exact type match: any skinned part sends the whole character down the skinned
			// assembly path.
			if (r.GetType() == typeof(SkinnedMeshRenderer))
			{
				cfg.boneNames = request.boneNames;
				hasJoint = true;
			}

			cfg.r = r;
			cfgs.Add(cfg);
		}
		
		GameObject go = GameObject.Instantiate(baseRequest.asset) as GameObject;
		go.layer = LayerMask.NameToLayer(CharacterMgr.Instance.characterLayer);
		go.name = characterName;
		
		go.transform.parent = root;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;

		Transform trunk = go.transform.GetChild(0);
		// This is another new instance, separate from any created in the loop, and is destroyed
		// after assembly.
		Renderer renderer = bodyPart.r;
		if (hasJoint)
		{
			CharacterAssembler.Assemble(go, trunk, renderer as SkinnedMeshRenderer, bodyPart.boneNames, cfgs.ToArray(), 0.5f, mergeSeams);
			Renderer smRenderer = go.GetComponent<Renderer>();
			smRenderer.useLightProbes = CharacterMgr.Instance.useLightProbe;
		}
		else
		{
			go.transform.localScale = new Vector3(100, 100, 100);
			CharacterAssembler.AssembleUnSkind(go, renderer as MeshRenderer, cfgs.ToArray());
			
			bool useLightProbe = CharacterMgr.Instance.useLightProbe;
			// Applies the light-probe setting to the renderer of each direct child of the
			// assembled object.
			for(int i = 0; i < go.transform.childCount; ++i)
			{
				Renderer renderer2 = go.transform.GetChild(i).gameObject.GetComponent<Renderer>();
				renderer2.useLightProbes = useLightProbe;
			}
		}

		CharacterAssetSensor sensor = go.AddComponent<CharacterAssetSensor>();
		sensor.assetInfo = assetInfo;

		// The temporary instances created through r are destroyed once assembly has used them.
		GameObject.DestroyImmediate(renderer.gameObject);
		foreach (CharacterAssembler.PartCfg cfg in cfgs)
		{
			GameObject.DestroyImmediate(cfg.r.gameObject);
		}
		
		CharacterMgr.Instance.OnCharacterLoaded(stageIndex, true);
	}

	/// <summary>
	/// Returns the first request whose name matches exactly, or null.
	/// </summary>
	private CharacterPartRequest GetPartRequest(string name)
	{
		foreach (CharacterPartRequest request in partRequests)
		{
			if (request.name == name) return request;
		}
		return null;
	}
}
