/*
 * The direction of an attack: the eight compass points, in the order AttackDirections lists them,
 * then Straight. ComboController writes a combo key as one decimal digit per direction and
 * ComboPanel parses the digits back, so the compass points and Straight must keep the values 0 to
 * 8. LEFT and RIGHT are the side attacks the tutorial dialogs check for.
 */
public enum AttackDirection
{
	E,
	SE,
	S,
	SW,
	W,
	NW,
	N,
	NE,
	Straight,
	LEFT,
	RIGHT
}
