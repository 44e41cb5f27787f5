/*
 * The two camera set-ups of the arena: Left for the normal stages, Right for the mirrored one.
 */
public enum CameraMgrType
{
	Left,
	Right
}
