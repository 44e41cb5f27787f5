using UnityEngine;

[System.Serializable]
public class MockFightActionDamage
{
	public MockFightActionObject role;
	public int damage;	// negative heals
	public string cause;
	public float duration;	// how long the HUD text stays
}
