/*
 * Serializable configuration tree of characters, their parts, each part's models and each model's
 * materials, each with a version. Bundle names join the names with '_' in the same pattern as
 * CharacterAssetInfo. The AddOrUpdate methods find entries by name and create missing ones, so
 * repeated calls never add duplicates.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class CharacterPartModelMaterialCfg 
{
	public string name;
	public int version;
	
	public string GetAssetBundleName(CharacterCfg character, CharacterPartCfg part, CharacterPartModelCfg model)
	{
		return character.name + "_" + part.name + "_" + model.name + "_" + name;
	}
}

[System.Serializable]
public class CharacterPartModelCfg 
{
	public string name;
	public int version;
	public List<CharacterPartModelMaterialCfg> materials;
	
	/// <summary>
	/// Returns without change when the name already exists. A new material starts at version 0.
	/// </summary>
	public void AddOrUpdateMaterial(string materialName)
	{
		foreach (CharacterPartModelMaterialCfg material in materials)
		{
			if (material.name == materialName)
			{
				return;
			}
		}
		
		CharacterPartModelMaterialCfg newMaterial = new CharacterPartModelMaterialCfg();
		newMaterial.name = materialName;
		materials.Add(newMaterial);
	}
	
	public CharacterPartModelMaterialCfg GetMaterial(string materialName)
	{
		// Returns null when no material has that name.
		return materials.Find((CharacterPartModelMaterialCfg c) => c.name == materialName);
	}
	
	public string GetAssetBundleName(CharacterCfg character, CharacterPartCfg part)
	{
		return character.name + "_" + part.name + "_" + name;
	}
}

[System.Serializable]
public class CharacterPartCfg 
{
	public string name;
	public int version;
	public List<CharacterPartModelCfg> models;
	
	public CharacterPartModelCfg GetModel(string name)
	{
		return models.Find((CharacterPartModelCfg c) => c.name == name);
	}
}

[System.Serializable]
public class CharacterCfg
{
	public string name;
	public int version;

	public CharacterPartCfg body;
	public List<CharacterPartCfg> parts;
	
	public string AssetBundleName { get { return name + "_characterbase"; } }

	public CharacterPartCfg[] GetAllParts()
	{
		// The body always goes at index 0, followed by the parts in list order.
		CharacterPartCfg[] array = new CharacterPartCfg[parts.Count + 1];
		array[0] = body;
		parts.CopyTo(array, 1);
		return array;
	}
	
	public CharacterPartCfg GetPart(string name)
	{
		// Checks the body first, then searches the list; returns null when nothing matches.
		if (name == body.name)
		{
			return body;
		}
		
		return parts.Find((CharacterPartCfg c) => c.name == name);
	}

	public CharacterPartModelCfg AddOrUpdatePart(string partName, string modelName)
	{
		CharacterPartCfg part = null;
		// The part name "torso" is stored as the body and never added to parts. The body is
		// created if it is missing.
		if (partName == "torso")
		{
			part = body;
			if (part == null)
			{
				part = new CharacterPartCfg();
				part.name = partName;
				part.models = new List<CharacterPartModelCfg>();
				body = part;
			}
		}
		else
		{
			for (int i = 0; i < parts.Count; i++)
			{
				if (parts[i].name == partName)
				{
					part = parts[i];
					break;
				}
			}

			if (part == null)
			{
				part = new CharacterPartCfg();
				part.name = partName;
				part.models = new List<CharacterPartModelCfg>();
				parts.Add(part);
			}
		}
		
		CharacterPartModelCfg model = null;
		// Looks for an existing model by name; a new one starts with an empty materials list and
		// version 0.
		for (int i = 0; i < part.models.Count; i++)
		{
			if (part.models[i].name == modelName)
			{
				model = part.models[i];
				break;
			}
		}
		if (model == null)
		{
			model = new CharacterPartModelCfg();
			model.name = modelName;
			model.materials = new List<CharacterPartModelMaterialCfg>();
			part.models.Add(model);
		}
		
		return model;
	}
}
