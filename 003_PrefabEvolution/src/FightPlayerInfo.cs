/*
 * One side of a fight as FightMgr.InitPlayer sets it up: the fighter's runtime, its character data,
 * the owner's name and the model scale (a guardian opponent's comes from its guardian level).
 */
using com.belnera.smash.proto;

public class FightPlayerInfo
{
	public FightRuntimeInfo runtime = new FightRuntimeInfo();
	public CharacterData character;
	public string ownerName;
	public float modelSacle = 1f;
}
