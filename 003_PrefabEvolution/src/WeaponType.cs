/*
 * What an ability strikes with; with the defender's material it picks the being-hit and scrape
 * sounds.
 */
public enum WeaponType
{
	Claw,
	Punch
}
