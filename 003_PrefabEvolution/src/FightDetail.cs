/*
 * Records one fight's outcome and HP figures; DamageTakenRate is the fraction of starting HP lost,
 * so 100 starting and 60 remaining give 0.4, and no loss gives 0.
 */
using System;
using com.belnera.smash.proto;

public class FightDetail
{
	public bool victory;
	public string ownerName;
	public CharacterData character;
	public DateTime time;
	public float fightTime;
	public int playerStartingHP;
	public int playerRemainingHP;
	public int playerTotalHP;
	public int opponentStartingHP;
	
	public float DamageTakenRate {
		get {
			if (playerStartingHP <= playerRemainingHP) {
				return 0;
			}
			return ((float)playerStartingHP - (float)playerRemainingHP) / playerStartingHP;
		}
	}
}
