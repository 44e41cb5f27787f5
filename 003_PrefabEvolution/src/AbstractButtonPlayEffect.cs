/*
 * Base for toggle buttons that play effects. Opening plays every entry of m_params through the
 * subclass's PlayFX and stores the returned ids. Closing deletes each stored id other than -1
 * through EffectManager.
 */
using UnityEngine;

public abstract class AbstractButtonPlayEffect : AbstractButtonOpenClose
{	
	[System.Serializable]
	public class EffectPlayParams 
	{
		public float m_delay;
		public string m_fxName = "block_l";
		public EffectPlayType m_playType = EffectPlayType.LOOP;

		public bool m_enable = true;
	}

	public EffectPlayParams[] m_params;
	

	/// <summary>
	/// Parallel to m_params and rebuilt on each open. It is null until the first open, so a close
	/// before any open does nothing.
	/// </summary>
	private int[] m_effectIds;

	protected override void DoOpen()
	{
		int n = m_params.Length;

		m_effectIds = new int[n];

		for( int i = 0; i < n; i ++ )
		{
			m_effectIds[i] = PlayFX(m_params[i]);

			if ( m_effectIds[i] == -1 )
			{
				continue;
			}
		}
	}
	
	protected override void DoClose()
	{
		if ( m_effectIds == null )
		{
			return;
		}

		foreach( var effectId in m_effectIds )
		{
			if ( effectId == -1 )
			{
				continue;
			}

			EffectManager.Instance.DeleteEffect(effectId);
		}
	}
	
	protected abstract int PlayFX(EffectPlayParams param);

}
