/// <summary>
/// Pairs the previously and newly selected items of one transition. Both can be replaced after
/// construction.
/// </summary>
public class TransitionEvent
{
	private TUIItem m_prevItem;
	private TUIItem m_curItem;

	public TransitionEvent(TUIItem prevItem, TUIItem curItem) 
	{
		m_prevItem = prevItem;
		m_curItem = curItem;
	}

	public TUIItem PrevItem
	{
		get { return m_prevItem; }
		set { m_prevItem = value; }
	}

	public TUIItem CurItem
	{
		get { return m_curItem; }
		set { m_curItem = value; }
	}
}
