/*
 * Declares enums and string constants and holds no behaviour or state. The EVENT_ strings name
 * events and the PARAM_ strings name parameters, grouped by registration, screens, fights,
 * progression and tutorial, and the enums list the choices such parameters can take. Because every
 * member is a const or a nested type, callers read them through the class name and never need an
 * instance of this MonoBehaviour.
 */
using UnityEngine;

public class FlurryConstants : MonoBehaviour 
{
	/// <summary>
	/// RegistType and LoginType declare the same three members in the same order, so their default
	/// ordinals match: DeviceId is 0, TecentWeibo is 1 and SinaWeibo is 2.
	/// </summary>
	public enum RegistType
	{
		DeviceId,
		TecentWeibo,
		SinaWeibo,
	}
	
	public enum LoginType
	{
		DeviceId,
		TecentWeibo,
		SinaWeibo,
	}
	
	public enum SettingSubpage
	{
		QualitySetting,
		ControllerInstruction,
		Sound,
	}
	
	public enum SettingContentType
	{
		GraphicQuality,
		AnimationQuality,
		FPS,
	}
	
	public enum TalentType
	{
		Gene,
		AttackSequence,
		SpecialAttack,
		Combo,
	}
	
	/// <summary>
	/// Ordinals follow declaration order, so Low is 0, High is 1 and Meduim is 2. Comparing these
	/// values as numbers does not rank quality, and reordering the members changes the integer each
	/// one converts to.
	/// </summary>
	public enum Qualitys
	{
		Low,
		High,
		Meduim,
	}
	
	/// <summary>
	/// Because on is declared first, on is 0 and off is 1, which is the reverse of a bool-to-int
	/// reading.
	/// </summary>
	public enum SwitchState
	{
		on,
		off,
	}
		
	/// <summary>
	/// C# const strings are copied into each call site at compile time, so changing one of these
	/// texts needs every assembly that reads it rebuilt. The exact text, spaces and casing
	/// included, is the value callers get.
	/// </summary>
	public const string EVENT_USER_REGIST		= "User Regist";
	public const string EVENT_USER_LOGIN		= "User Login";
	public const string EVENT_CREATE_CHARACTER	= "Create Character";
	public const string EVENT_REFRESH_CHARACTER_NAME	= "Refresh Character Name";
	public const string EVENT_CHOOSE_ANIFORM   		= "Choose Aniform";
	public const string EVENT_LAUNCH_TUTORIAL		= "Launch Tutorial";
	public const string EVENT_COMPLETE_TOURNAMENT	= "Complete Tournament";
	public const string EVENT_COMPLETE_FIRST_PITFIGHT  	= "Complete First PitFight";
		
	public const string EVENT_SCREEN_OPPONENT_SELECTION	= "Screen Opponent Selection";
	public const string EVENT_SCREEN_FIGHT				= "Screen Fight";
	public const string EVENT_SCREEN_MY_LAB				= "Screen My Lab";
	public const string EVENT_SCREEN_COMBO_LAB			= "Screen Combo Lab";
	public const string EVENT_SCREEN_TALENT_TREE		= "Screen Talent Tree";
	public const string EVENT_SCREEN_SETTING			= "Screen Setting";
	public const string EVENT_SCREEN_SETTING_CONTENT	= "Screen Setting Content";
	
	public const string EVENT_FIGHT_OPPONENT_SELECTION	= "Fight Opponent Selection";
	/// <summary>
	/// Has the same text as PARAM_FIGHT_RESULT, so the event name and the parameter key read
	/// identically.
	/// </summary>
	public const string EVENT_FIGHT_RESULT				= "Fight Result";
	public const string EVENT_FIGHT_OPPONENT_REFRESH	= "Fight Opponent Refresh";
	public const string EVENT_FIGHT_USE_COMBO			= "Fight Use Combo";
	public const string EVENT_FIGHT_USE_SPECIAL			= "Fight Use Special Attack";
	public const string EVENT_FIGHT_USE_GENE			= "FightUse Genes";
	public const string EVENT_FIGHT_USE_SEQUENCE		= "FightUse Attack Sequence";
	public const string EVENT_FIGHT_RESEARCH_SPECIAL	= "Fight Research Special";
	public const string EVENT_FIGHT_RESEARCH_GENE		= "Fight Research Genes";
	public const string EVENT_FIGHT_RESEARCH_SEQUENCE	= "Fight Research Sequence";
	public const string EVENT_FIGHT_RESEARCH_COMBO		= "Fight Research Combo";
	public const string EVENT_FIGHT_BUY_ITEM			= "Fight Buy Item";
	public const string EVENT_FIGHT_USE_ITEM			= "Fight Use Item";
	public const string EVENT_FIGHT_REWARD_Resource		= "Fight Reward Resource";
	public const string EVENT_FIGHT_REWARD_ITEM			= "Fight Reward Item";
	
	public const string EVENT_UNLOCK_DIVISION			= "Unlock Division";
	public const string EVENT_BEAT_FINAL_BOSS			= "Beat Final Boss";
	public const string EVENT_FIGHT_TUTORIAL			= "Fight Tutorial";
	
	public const string PARAM_USER_REGIST_TYPE	= "Regist Type";
	public const string PARAM_USER_LOGIN_TYPE	= "Login Type";
	public const string PARAM_CREATE_CHARACTER	= "Character";
	public const string PARAM_COMPLETE_TOURNAMENT		= "Tournament Type";
	public const string PARAM_SCREEN_TALENT_TYPE		= "Talent Type";
	public const string PARAM_SCREEN_SETTING_SUBPAGE	= "Setting SubPage";
	public const string PARAM_SCREEN_SETTING_CONTENT_TYPE		= "Content Type";
	public const string PARAM_SCREEN_SETTING_CONTENT_OLD_VALUE	= "Content Old Value";
	public const string PARAM_SCREEN_SETTING_CONTENT_NEW_VALUE	= "Content New Value";
	
	
	/// <summary>
	/// Fight parameters keep separate keys for attacker and defender counts of dodge, block and
	/// deflect, six keys in all.
	/// </summary>
	public const string PARAM_FIGHT_OPPONENT_COME_FROM			= "Opponent Come From";
	public const string PARAM_FIGHT_OPPONENT_CHARACTER_INDEX	= "Opponent Character Index";
	public const string PARAM_FIGHT_OPPONENT_CHARACTER_POINT	= "Opponent Character Point";
	public const string PARAM_FIGHT_RESULT						= "Fight Result";
	public const string PARAM_FIGHT_DEFENDER_DODGE_COUNT		= "Fight Defender Dodge Count";
	public const string PARAM_FIGHT_DEFENDER_BLOCK_COUNT		= "Fight Defender Block Count";
	public const string PARAM_FIGHT_DEFENDER_DEFLECT_COUNT		= "Fight Defender Deflect Count";
	public const string PARAM_FIGHT_ATTACKER_DODGE_COUNT		= "Fight Attacker Dodge Count";
	public const string PARAM_FIGHT_ATTACKER_BLOCK_COUNT		= "Fight Attacker Block Count";
	public const string PARAM_FIGHT_ATTACKER_DEFLECT_COUNT		= "Fight Attacker Deflect Count";
	public const string PARAM_FIGHT_ITEM_INDEX					= "Fight Item Index";
	public const string PARAM_FIGHT_ITEM_COUNT					= "Fight Item Count";
	public const string PARAM_FIGHT_REWARD_CRYSTAL				= "Fight Reward Crystal";
	public const string PARAM_FIGHT_REWARD_CREDIT				= "Fight Reward Credit";
	public const string PARAM_FIGHT_REWARD_ITEM_INDEX			= "Fight Reward Item Index";
	public const string PARAM_FIGHT_REWARD_ITEM_COUNT			= "Fight Reward Item Count";
	public const string PARAM_DIVISION							= "Division";
	public const string PARAM_FIGHT_TUTORIAL_STEP				= "Tutorial Step";
	/// <summary>
	/// Tutorial Start through Tutorial Victory follow the step key in order: start, block, dodge,
	/// deflect and victory.
	/// </summary>
	public const string PARAM_FIGHT_TUTORIAL_START						= "Tutorial Start";
	public const string PARAM_FIGHT_TUTORIAL_BLOCK						= "Tutorial Block";
	public const string PARAM_FIGHT_TUTORIAL_DODGE						= "Tutorial Dodge";
	public const string PARAM_FIGHT_TUTORIAL_DEFLECT						= "Tutorial Deflect";
	public const string PARAM_FIGHT_TUTORIAL_VICTORY						= "Tutorial Victory";
}
