/// <summary>
/// String keys for named effects and two prefab names used with effect configs, plus an int marker
/// for an invalid monster type index.
/// </summary>
public class EffectConst 
{
	public static string FX_BLOCK_L = "block_l";
	public static string FX_BLOCK_H = "block_h";
	public static string FX_STUN = "stun";
	public static string FX_LEFT_EYE = "eyeLightLeft";
	public static string FX_RIGHT_EYE = "eyeLightRight";
	public static string FX_DEFLECTED = "deflect";
	public static string FX_SELECT = "SELECT";
	public static string FX_UNLOCK = "unlock";
	public static string FX_SCRAPE = "scrape";
	
	public static string PREFAB_FIGHT = "fx_fight";
	public static string PREFAB_UI = "fx_ui";
	
	public static int INVALID_MONSTER_TYPE_INDEX = -1;
}
