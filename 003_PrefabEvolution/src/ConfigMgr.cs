/*
 * MonoBehaviour holding inspector-assigned configuration assets. It is reached through a static
 * Instance set in Awake, which is null until that Awake has run.
 */
using UnityEngine;


public class ConfigMgr : MonoBehaviour
{
	private static ConfigMgr s_instance;
	public static ConfigMgr Instance
	{get {return s_instance;}}

	public GeneSlotConfiguration geneSlotCfg;
	public StringArrayFile uiLevelTagsCfg;
	public IntStringFile faceCfg;
	public NoticeShowConfig researchNoticeShowCfg;
	
	void Awake()
	{
		s_instance = this;
	}
}
