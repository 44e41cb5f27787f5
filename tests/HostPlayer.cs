using System.IO;
using System.Threading;
using UnityEngine;

// A player at the host: the host's own commands (HostInput), with frames run as fast as they go
// and a click at most once per button cooldown of the wall clock.
internal class HostPlayer
{
    const float FRAME_TIME = 1f / 30f;

    readonly StringWriter m_output = new StringWriter();
    readonly HostInput m_input;

    public HostPlayer()
    {
        m_input = new HostInput(m_output, () => EngineLoop.Step(FRAME_TIME), FRAME_TIME);
    }

    /// <summary>
    /// Runs the command lines in order and answers what they printed.
    /// </summary>
    public string Run(params string[] lines)
    {
        int start = m_output.GetStringBuilder().Length;
        foreach (string line in lines)
        {
            if (line.StartsWith("click "))
            {
                Thread.Sleep(EngineTest.BUTTON_COOLDOWN_MS);
            }
            m_input.Run(line);
        }
        return m_output.ToString().Substring(start);
    }
}
