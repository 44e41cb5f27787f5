/*
 * A combo that went off. The damage the combo's effects do arrives as separate effect events, so
 * val stays 0.
 */
public class ComboEventArgs : BaseEventArgs
{
	public ComboConfiguration combo;

	public ComboEventArgs(bool isPlayer, ComboConfiguration combo)
		: base(isPlayer, 0, null)
	{
		this.combo = combo;
	}
}
