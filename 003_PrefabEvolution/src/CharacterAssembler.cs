/*
 * Builds a character under a root transform and combines the skinned body and part meshes into one
 * skinned mesh. Start clears root's children, instantiates a copy of the animation bone under root
 * and adds an empty model object. Assemble collects bones by name under a bone root and appends
 * the body, then each part, through AddCombinePart while tracking each part's vertex offset. It
 * then combines them into one mesh on root's SkinnedMeshRenderer and can blend normals along
 * seams, which are found by vertex color and position. AssembleUnSkind instead assigns a layer and
 * materials to existing child mesh renderers.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CharacterAssembler : MonoBehaviour {

	[Serializable]
	public class PartCfg {
		public string name;
		public Renderer r;
		public Color32 color;
		public bool mergeSeam;
		public string[] boneNames;
	}

	public SkinnedMeshRenderer body;
	public PartCfg[] parts;
	public Transform bone;//Animation bone.
	public Transform root;//Animation root
	public Material[] partMaterials;
	public float scale = 0.5f;

	public float ChangeInterval = 3f;
	private float _changeTime;
	private IAssetRequest assetRequest;
	
	/// <summary>
	/// Children are cleared before the bone copy and the model object are added under the same
	/// root.
	/// </summary>
	void Start () {
		if (root == null)
			root = this.transform;
		ClearRoot();
		CreateBones();
		CreateModel();
	}
	
	void OnGUI()
	{
	}
	
	// Update is called once per frame
	void Update () {
		// Moves a timer forward every ChangeInterval seconds and drops an asset request once it is
		// done.
		if (_changeTime <= Time.time)
		{
			_changeTime = Time.time + ChangeInterval;
		}

		if (assetRequest != null && assetRequest.isDone)
		{
			assetRequest = null;
		}

	}

	private SkinnedMeshRenderer GetRandomParts(SkinnedMeshRenderer[] parts)
	{
		// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
		// Length-1. The array must not be empty.
		int i = UnityEngine.Random.Range(0, parts.Length);
		return parts[i];
	}
	
	private void ClearRoot()
	{
		int count = root.childCount;
		for (int i = count - 1; i >= 0; i--)
		{
			Transform t = root.GetChild(i);
			GameObject.Destroy(t.gameObject);
		}
	}
	
	private void CreateBones()
	{
		// Instantiate appends "(Clone)" to the name, so the source name is restored. The local
		// rotation is saved before parenting, because assigning a parent keeps the world transform
		// and would change it.
		Transform instBone = Transform.Instantiate(bone) as Transform;
		Quaternion rotation = instBone.localRotation;
		instBone.name = bone.name;
		instBone.parent = root;
		instBone.localPosition = Vector3.zero;
		instBone.localRotation = rotation;
	}
	
	private void CreateModel() 
	{
		GameObject modelObj = new GameObject();
		modelObj.name = "model";		
		modelObj.transform.parent = root;
		modelObj.transform.localPosition = Vector3.zero;
		SkinnedMeshRenderer smr = modelObj.AddComponent<SkinnedMeshRenderer>();
	}

	public static void Assemble(GameObject root, Transform boneRoot, SkinnedMeshRenderer body, string[] bodyBoneNames, PartCfg[] parts, float scale, bool mergeSeams)
	{
		List<CombineInstance> combineInstances = new List<CombineInstance>();
		List<Material> materials = new List<Material>();
		Transform[] transforms = boneRoot.GetComponentsInChildren<Transform>();
		List<Transform> bones = new List<Transform>();
		List<Seam> seams = new List<Seam>();
		// Running count of the vertices already queued, which is where the next part's vertices
		// start in the combined mesh.
		int verticeCounterBase = 0;

		SkinnedMeshRenderer f_SkinnedMeshRenderer = body;
		
		verticeCounterBase += AddCombinePart(materials, combineInstances, bones, transforms, f_SkinnedMeshRenderer, bodyBoneNames);
		
		int index = 0;
		
		foreach (PartCfg cfg in parts)
		{
			SkinnedMeshRenderer otherMF_SkinnedMeshRenderer = cfg.r as SkinnedMeshRenderer;
 
			if (mergeSeams && cfg.mergeSeam)
			{
				// The body is queued first, so its offset is 0. The part's offset is the number of
				// vertices queued before it. Both meshes are searched for the part's seam color.
				List<SeamVertexPair> vertexPair = FindSeamVertexPairs(f_SkinnedMeshRenderer.sharedMesh, cfg.color, 
				                                                      index, otherMF_SkinnedMeshRenderer.sharedMesh, cfg.color, verticeCounterBase);
				if (vertexPair != null)
				{
					Seam seam = new Seam();
					seam.vertexPairs = vertexPair;
					seams.Add(seam);
				}
			}


			verticeCounterBase += AddCombinePart(materials, combineInstances, bones, transforms, otherMF_SkinnedMeshRenderer, cfg.boneNames);
		}
		
		SkinnedMeshRenderer smr = root.GetComponent<SkinnedMeshRenderer>();
		if (smr == null)
		{
			smr = root.AddComponent<SkinnedMeshRenderer>();
		}
		
		// create combined mesh
		smr.sharedMesh = new Mesh();
		// Submeshes are kept separate so each one stays paired with its material, and the parts'
		// own transforms are not applied.
		smr.sharedMesh.CombineMeshes(combineInstances.ToArray(), false, false);
		smr.bones = bones.ToArray();
		smr.materials = materials.ToArray();

		if (mergeSeams)
		{
			// Blend factor for the seam normals; 0.5 averages the two sides.
			float t = Mathf.Clamp(scale, 0.0f, 1.0f);
			MergeSeam(smr.sharedMesh, seams, t);
		}
	}

	public static void AssembleUnSkind(GameObject root, MeshRenderer body, PartCfg[] parts)
	{
		MeshRenderer f = body;

		// Children are matched by name. Only names with exactly one '_' qualify, and the text
		// before it must appear in a renderer's material name; for example, "hair_01" matches a
		// material whose name contains "hair".
		int layer = LayerMask.NameToLayer(CharacterMgr.Instance.characterLayer);
		for (int i = 0; i < root.transform.childCount; i++)
		{
			Transform ts = root.transform.GetChild(i);
			ts.gameObject.layer = layer;
			MeshRenderer mr = ts.GetComponent<MeshRenderer>();

			string name = ts.name;

			string[] names = name.Split('_');
			if (names.Length != 2)
				continue;

			if (f.material.name.Contains(names[0]))
			{
				mr.materials = f.materials;
				continue;
			}
			else
			{
				// Every matching part assigns its materials, so the last match wins.
				foreach (PartCfg p in parts)
				{
					if (p.r.material.name.Contains(names[0]))
					{
						MeshRenderer otherMF_SkinnedMeshRenderer = p.r as MeshRenderer;
						mr.materials = otherMF_SkinnedMeshRenderer.materials;
					}
				}

			}
		}
	}


	private static int AddCombinePart(List<Material> materials, List<CombineInstance> combineInstances, List<Transform> bones,
	                           Transform[] transforms, SkinnedMeshRenderer part, string[] boneNames)
	{
		// Looks up each bone name among the bone root's descendants and takes the first match.
		// Names with no match are skipped.
		List<Transform> partBones = new List<Transform>();
		foreach(string boneName in boneNames)
		{
			foreach(Transform bone in transforms)
			{
				if (bone.name != boneName)
				{
					continue;
				}
				
				partBones.Add(bone);
				break;
			}
		}
		
		materials.AddRange(part.materials);
		// Adds one combine entry per submesh, and appends the part's bones again for each entry.
		for (int i = 0; i < part.sharedMesh.subMeshCount; i++)
		{
			CombineInstance combineInstance = new CombineInstance();
			combineInstance.mesh = part.sharedMesh;
			combineInstance.subMeshIndex = i;
			combineInstances.Add(combineInstance);
			bones.AddRange(partBones);
		}
		// The vertex count lets the caller move the offset past this part.
		return part.sharedMesh.vertexCount;
	}
	
	public static List<SeamVertexPair> FindSeamVertexPairs(
		Mesh mesh1, Color32 color1, int offset1,
		Mesh mesh2, Color32 color2, int offset2) {
		List<SeamVertexPair> vertexPairs = new List<SeamVertexPair>();
		
		Vector3[] vertices1 = mesh1.vertices;
		Vector3[] vertices2 = mesh2.vertices;
		
		List<int> seam1 = GetSeamVertices(mesh1, color1);
		List<int> seam2 = GetSeamVertices(mesh2, color2);
		if (seam1 == null || seam2 == null) {
			return null;
		}
		
		foreach (int index1 in seam1) {
			foreach (int index2 in seam2) {
				Vector3 v1 = vertices1[index1];
				Vector3 v2 = vertices2[index2];
				// Every seam vertex of one mesh is compared with every seam vertex of the other.
				// Unity's Vector3 comparison treats positions within a tiny tolerance as equal, so
				// nearly matching vertices still pair.
				if (v1 != v2) {
					continue;
				}
				SeamVertexPair pair = new SeamVertexPair();
				// The offsets turn mesh-local indices into indices in the combined mesh.
				pair.vertexIndex1 = index1 + offset1;
				pair.vertexIndex2 = index2 + offset2;
				vertexPairs.Add(pair);
			}
		}
		
		return vertexPairs;
	}
	
	private static List<int> GetSeamVertices(Mesh mesh, Color32 color) {
		List<int> seam = new List<int>();
		Vector3[] vertices = mesh.vertices;
		Color32[] colors = mesh.colors32;
		
		int len = vertices.Length;
		// A mesh without per-vertex colors has an empty colors array, so it fails this check and
		// returns null. No seam is then added for that part.
		if ( len != colors.Length) {
			Debug.LogWarning(string.Format("Vertex count {0} do not match Color count {1}.", len, colors.Length));
			return null;
		}
		
		for (int i = 0; i < len; i++) {
			if (colors[i].Equals(color)) {
				seam.Add(i);
			}
		}
		return seam;
	}
	
	public static void MergeSeam(Mesh mesh, List<Seam> seams, float scale)
	{
		Vector3[] normals = mesh.normals;
		for(int i = 0; i < seams.Count; i++)
		{					
			Seam seam = seams[i];

			foreach (SeamVertexPair pair in seam.vertexPairs) 
			{
				int index1 = pair.vertexIndex1;
				int index2 = pair.vertexIndex2;
				
				// Both vertices get the same interpolated normal, which hides the lighting seam.
				// Lerp does not renormalize: (1,0,0) and (0,1,0) at 0.5 give (0.5,0.5,0).
				Vector3 normal = Vector3.Lerp(normals[index1], normals[index2], scale);
				normals[index1] = normal;
				normals[index2] = normal;
			}
		}
		
		// mesh.normals hands back a copy, so the edits take effect only once the array is assigned
		// back.
		mesh.normals = normals;
	}
	
}
