using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The base of the tests that run the game: each test starts and ends with the engine stand-in
/// reset, and has its own temporary folder, whose "persistent" is the device's persistent data path.
/// </summary>
public abstract class EngineTest : IDisposable
{
    protected readonly string m_temp;

    protected EngineTest()
    {
        m_temp = Path.Combine(Path.GetTempPath(), "smash-" + GetType().Name + "-" + Guid.NewGuid().ToString("N"));
        EngineLoop.Reset();
        EngineLoop.PersistentDataPath = Path.Combine(m_temp, "persistent");
    }

    public virtual void Dispose()
    {
        EngineLoop.Reset();
        if (Directory.Exists(m_temp))
        {
            Directory.Delete(m_temp, true);
        }
    }
}
