using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// A player at the host: the host's own commands (HostInput), with frames run as fast as they go
// and a click at most once per button cooldown of the wall clock. What a command other than screen
// prints (nothing at its path, an unknown command), which the host tells a player, fails the test.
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
            int before = m_output.GetStringBuilder().Length;
            m_input.Run(line);
            Assert.True(line.Trim() == "screen" || m_output.GetStringBuilder().Length == before, line + ": " + m_output.ToString().Substring(before));
        }
        return m_output.ToString().Substring(start);
    }
}
