/*
 * Tracks, for one character, which model and material each part uses plus their asset versions,
 * and derives asset names from them. The names follow a fixed pattern: base is
 * "{character}_characterbase", a model is "{character}_{part}_{model}", and a material adds
 * "_{material}". For example, hero, hair, a and red give "hero_hair_a_red".
 */
using System.Collections;

public class CharacterAssetInfo 
{
	const string CHARACTER_BASE = "characterbase";
	
	public class PartAssetInfo
	{
		public string part;
		public string model;
		public int modelVersion;
		public string material;
		public int materialVersion;
	}
	
	public int stage;
	public string character;
	public int baseVersion;
	
	private Hashtable assets = new Hashtable();

	/// <summary>
	/// An existing entry keeps its versions; only the model and material names are replaced.
	/// </summary>
	public PartAssetInfo AddOrUpdate(string part, string model, string material)
	{
		PartAssetInfo info = Get(part);
		if (info == null)
		{
			info = new PartAssetInfo();
			assets[part] = info;
		}
		
		info.part = part;
		info.model = model;
		info.material = material;
		
		return info;
	}
	
	public PartAssetInfo Get(string part)
	{
		// Hashtable returns null for a missing key, so an unknown part yields null.
		return assets[part] as PartAssetInfo;
	}
	
	public PartAssetInfo[] GetParts()
	{
		// The order follows the Hashtable's enumeration, not insertion order.
		PartAssetInfo[] parts = new PartAssetInfo[assets.Count];
		assets.Values.CopyTo(parts, 0);
		return parts;
	}

	public string GetBaseName()
	{
		return string.Format("{0}_{1}", character, CHARACTER_BASE);
	}
	
	public string GetModelName(PartAssetInfo part)
	{
		// Returns null when no model is set, so callers receive no name.
		if (string.IsNullOrEmpty(part.model))
			return null;
		
		return GetModelName(character, part.part, part.model);
	}
	
	public string GetMaterialName(PartAssetInfo part)
	{
		if (string.IsNullOrEmpty(part.material))
			return null;
		
		return GetMaterialName(character, part.part, part.model, part.material);
	}
	
	public static string GetBaseName(string character)
	{
		return string.Format("{0}_{1}", character, CHARACTER_BASE);
	}
	
	public static string GetModelName(string character, string part, string model)
	{
		return string.Format("{0}_{1}_{2}", character, part, model);
	}
	
	public static string GetMaterialName(string character, string part, string model, string material)
	{
		return string.Format("{0}_{1}", GetModelName(character, part, model), material);
	}
}
