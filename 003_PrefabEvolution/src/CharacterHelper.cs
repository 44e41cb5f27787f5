/*
 * Static helpers for the character lifecycle. LoadCharacter instantiates a prefab from Resources
 * under "Character/" and passes it to SetupCharacter, which parents it under a root and attaches a
 * shared light probe anchor. DestroyCharacter removes the character together with its per-renderer
 * materials. The remaining helpers attach an AnimationController, choose an attack animation name,
 * re-resolve shaders and the BRDF texture, and report whether any procedural material is still
 * generating.
 */
using System;

using UnityEngine;

public class CharacterHelper
{
	public const string BRDF_PROPERTY_NAME = "_BRDFTex";
	
	/// <summary>
	/// Fallback used by RefreshShaders when a material's shader name can't be resolved; it is
	/// looked up once, when the class is first used.
	/// </summary>
	public static Shader DEFAULT_SHADER = Shader.Find("Diffuse");
	
	/// <summary>
	/// Returns null for an empty name or a missing resource; for example, the name "Knight" loads
	/// "Character/Knight", and the instance is renamed to "Knight" by SetupCharacter.
	/// </summary>
	public static GameObject LoadCharacter(string name, Transform root)
	{
		if (string.IsNullOrEmpty(name))
		{
			return null;
		}
		
		string url = "Character/" + name;
		UnityEngine.Object gameobject = Resources.Load(url);
		if (gameobject == null)
		{
		    return null;
		}
		
		GameObject character = UnityEngine.Object.Instantiate(gameobject) as GameObject;
		SetupCharacter(character, name, root);
		return character;
	}
	//对object调用LOOKAT没有使用light probe的话，在模型转向后会丢失光效果，在模型转向后的位置更新light probe避免这个情况。
	public static void SetupCharacter(GameObject character, string name, Transform root, Transform lightProbeRoot = null)
	{
		if (!string.IsNullOrEmpty(name))
		{
		    character.name = name;
		}
		// Assigning Transform.parent keeps the world scale, which would change localScale under a
		// scaled root, so the local scale is saved here and restored after reparenting.
		Vector3 characterScale = character.transform.localScale;
		character.transform.parent = root;
		character.transform.localScale = characterScale;
		character.transform.localPosition = Vector3.zero;
		character.transform.localRotation = Quaternion.identity;
		if (lightProbeRoot == null)
		{
		    lightProbeRoot = root;
		}
		const string LIGHT_ANCHOR_NAME = "LightAnchor";
		// An existing "LightAnchor" child is reused, so every character set up under the same
		// probe root shares one anchor; a new one sits 1.5 units above that root.
		Transform lightAnchor = lightProbeRoot.FindChild(LIGHT_ANCHOR_NAME) as Transform;
		if (lightAnchor == null)
		{
			GameObject anchorObject = new GameObject(LIGHT_ANCHOR_NAME);
			lightAnchor = anchorObject.transform;
			lightAnchor.parent = lightProbeRoot;
			lightAnchor.localScale = Vector3.one;
			lightAnchor.localPosition = new Vector3(0, 1.5f, 0);
			lightAnchor.localRotation = Quaternion.identity;
		}

		// Only the renderer on the character's root object is checked, and the anchor is set only
		// if it is skinned and uses light probes.
		SkinnedMeshRenderer skinnedMeshRender = character.renderer as SkinnedMeshRenderer;
		if (skinnedMeshRender != null && skinnedMeshRender.useLightProbes)
		{
		    skinnedMeshRender.lightProbeAnchor = lightAnchor;
		}
	}
	
	public static void DestroyCharacter(GameObject character)
	{
		if (character == null)
		{
		    return;
		}
		// Passing true includes inactive children. Reading Renderer.materials yields per-renderer
		// material instances, which are not freed with the GameObject, so they are destroyed
		// explicitly before it.
		Renderer[] renderers = character.GetComponentsInChildren<Renderer>(true);
		foreach (Renderer item in renderers)
		{
		    Material[] mats = item.materials;
		    foreach (Material m in mats)
		    {
		        UnityEngine.Object.DestroyImmediate(m);
		    }
		}
		UnityEngine.Object.DestroyImmediate(character);
	}
	
	public static AnimationController AddAnimationController(GameObject character, AnimationConfiguration animationCfg)
	{
		if (character == null)
		{
		    return null;
		}
		// An existing controller is reused rather than duplicated, but its configuration is
		// overwritten on every call.
		AnimationController controller = character.GetComponent<AnimationController>();
		if (controller == null)
		{
		    controller = character.AddComponent<AnimationController>();
		}
		controller.animationCfg = animationCfg;
		return controller;
	}
	
	/// <summary>
	/// Lookup order is the ability's own animation key first, then the attack direction; returns
	/// null when neither yields a non-empty config name. Both controller and ability must be
	/// non-null.
	/// </summary>
	public static string GetAbilityAnimation(AnimationController controller, AbilityPrototype ability, AttackDirection direction)
	{
		//animation first
		string animationCat = null;
		if (!string.IsNullOrEmpty(ability.animation))
		{
		    //try find attack cfg
		    AttackCfg cfg = controller.GetAttackCfg(ability.animation);
		    if (cfg != null)
		    {
		        animationCat = cfg.name;
		    }
		}
		//then direction
		if (string.IsNullOrEmpty(animationCat))
		{
		    AttackCfg cfg = controller.GetAttackCfg(direction);
		    if (cfg != null)
		    {
		        animationCat = cfg.name;
		    }
		}
		if (string.IsNullOrEmpty(animationCat))
		{
		    return null;
		}
		return animationCat;
	}
	
	/// <summary>
	/// Edits sharedMaterials, so the shader and texture changes apply to every object using the
	/// same material assets, and light probes are turned on for all renderers, inactive ones
	/// included.
	/// </summary>
	public static void RefreshShaders(GameObject obj)
	{
		Texture texture = BRDFTextureSelector.CurrentTexture;
		Renderer[] rederers = obj.GetComponentsInChildren<Renderer>(true);
		foreach (Renderer renderer in rederers)
		{
			renderer.useLightProbes = true;
			Material[] mats = renderer.sharedMaterials;
			foreach (Material mat in mats)
			{
				string shaderName = mat.shader.name;
				// Each shader is looked up again by its own name; if the lookup returns null, the
				// material falls back to DEFAULT_SHADER and gets no BRDF texture.
				Shader shader = Shader.Find(shaderName);
				if (shader == null)
				{
					mat.shader = DEFAULT_SHADER;
				}
				else
				{
				    mat.shader = shader;
				    // The BRDF texture is set only when the selector currently has one and the
				    // material declares _BRDFTex.
				    if (texture != null && mat.HasProperty(BRDF_PROPERTY_NAME))
				    {
				        mat.SetTexture(BRDF_PROPERTY_NAME, texture);
				    }
				}
			}
		}
	}
	
	public static bool IsProcessing(GameObject obj)
	{
		Renderer[] rederers = obj.GetComponentsInChildren<Renderer>(true);
		foreach (Renderer renderer in rederers)
		{
			Material[] mats = renderer.sharedMaterials;
			foreach (Material m in mats)
			{
				// The type is compared exactly, so only materials whose runtime type is
				// ProceduralMaterial itself are checked; the method returns true at the first one
				// still processing.
				if (m.GetType() == typeof(ProceduralMaterial))
				{
					ProceduralMaterial pMaterial = m as ProceduralMaterial;
					if (pMaterial.isProcessing)
						return true;
				}
			}
		}
		return false;
	}
}
