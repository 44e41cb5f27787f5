using com.belnera.smash.proto;
using System.Collections.Generic;
using UnityEngine;

public class BossFightDialogTagMgr : MonoBehaviour {

	public const string BOSS_DIALOG_APPEAR_TAG = "BossFigthDialogAppearTag";
	public const string BOSS_DIALOG_DEFEAD_APPEAR_TAG = "BossFigthDialogDefeadAppearTag";

	public static bool CheckFightBossDialogTag(int classdivision)
	{
		return CheckBossDialogTag(classdivision,BOSS_DIALOG_APPEAR_TAG);
	}
	
	public static bool CheckDefeatBossDialogTag(int classdivision)
	{
		return CheckBossDialogTag(classdivision,BOSS_DIALOG_DEFEAD_APPEAR_TAG);
	}

	public static void SetFightBossDialogTag(int classdivision,int progress)
	{
		TagBossFightAppear(classdivision, progress, BOSS_DIALOG_APPEAR_TAG);
	}
	
	public static void SetkDefeatBossDialogTag(int classdivision,int progress)
	{
		TagBossFightAppear(classdivision, progress, BOSS_DIALOG_DEFEAD_APPEAR_TAG);
	}

	/// <summary>
	/// If the bosses that have not been fought to reach this class  are smaller than the total number of bosses, then show the dialog
	/// </summary>
	/// <returns><c>true</c>, if boss dialog tag was checked, <c>false</c> otherwise.</returns>
	/// <param name="classdivision">Classdivision.</param>
	private static bool CheckBossDialogTag(int classdivision,string tag)
	{
		int num = PlayerPrefs.GetInt(tag,-1);

		int total = 0;
		for (int i = 0; i < classdivision;i++)
		{
			
			List<CharacterDesc> characters = OpponentMgr.Instance.GetBossCharacterDescList(i);
			
			if (characters==null)
			{
				continue;
			}
			total += characters.Count;
		
		}
		total += PlayerDataMgr.Instance.GetBossFightProgress(classdivision);

		if (num >= total)
		{
			return false;
		}
		
		return true;
	}

	private static void TagBossFightAppear(int classDivision,int progress,string tag)
	{
		int total=0;
		//we need sum the total number of bosses that have been battled plus this one	
		for (int i = 0; i < classDivision;i++)
		{
			
			List<CharacterDesc> characters = OpponentMgr.Instance.GetBossCharacterDescList(i);
			
			if (characters==null)
			{
				continue;
			}
			total += characters.Count;
		}
		total+=progress;
		
		//Record the number of bosses that have appeared up to now
		PlayerPrefs.SetInt(tag,total);
	}

	public static void ClearRegeditData()
	{
		PlayerPrefs.DeleteKey(BOSS_DIALOG_APPEAR_TAG);
		PlayerPrefs.DeleteKey(BOSS_DIALOG_DEFEAD_APPEAR_TAG);
	}

}
