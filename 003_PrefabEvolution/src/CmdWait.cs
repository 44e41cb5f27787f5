using UnityEngine;

/// <summary>
/// Waits time seconds of game time (it stops while the game is paused); a negative time waits
/// until a listener moves the script elsewhere.
/// </summary>
public class CmdWait : Cmd
{
	public float time;

	float m_elapsed;

	public override void Init()
	{
		m_elapsed = 0;
	}

	public override void Run()
	{
		if(time < 0)
		{
			return;
		}

		m_elapsed += Time.deltaTime;
		if(m_elapsed >= time)
		{
			Over();
		}
	}
}
