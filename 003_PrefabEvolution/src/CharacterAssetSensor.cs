/*
 * Polls the asset manager at most once every checkInterval seconds and asks the character manager
 * to reload this character when any asset has a newer version. The first check runs on the first
 * Update, because nextCheckTime starts at 0.
 */
using UnityEngine;

public class CharacterAssetSensor : MonoBehaviour {
	
	public float checkInterval = 1;
	public CharacterAssetInfo assetInfo;
	
	private float nextCheckTime;
	
	// Update is called once per frame
	void Update () {
		CheckForAssetChange();
	}
	
	private void CheckForAssetChange()
	{
		if (nextCheckTime > Time.time)
			return;
		
		nextCheckTime = Time.time + checkInterval;
		
		// Checks the base, then each part's model and material. Any single change is enough, and
		// it triggers only one reload.
		bool reloadAssets = false;
		
		if (AssetMgr.Instance.IsAssetUpdated(assetInfo.GetBaseName(), assetInfo.baseVersion))
		{
			reloadAssets = true;
		}
		
		CharacterAssetInfo.PartAssetInfo[] parts = assetInfo.GetParts();
		foreach(CharacterAssetInfo.PartAssetInfo part in parts)
		{
			if (AssetMgr.Instance.IsAssetUpdated(assetInfo.GetModelName(part), part.modelVersion))
			{
				reloadAssets = true;
			}
			
			if (AssetMgr.Instance.IsAssetUpdated(assetInfo.GetMaterialName(part), part.materialVersion))
			{
				reloadAssets = true;
			}
		}
		
		if (reloadAssets)
		{
			Debug.Log(string.Format("Character asset changed for {0}, reload assets", assetInfo.character));
			ReloadAssets();
		}
	}
	
	public void ReloadAssets()
	{
		CharacterMgr.Instance.ReloadCharacter(assetInfo);
	}
}
