/*
 * Pushes the inspector-chosen level into GameQualities.Level on Awake, then again whenever level
 * differs from the last applied value, checked each frame.
 */
using UnityEngine;

public class SetGameQuality : MonoBehaviour
{
    public GameQualities.QualityLevel level = GameQualities.QualityLevel.Medium;

    private GameQualities.QualityLevel m_currentLevel;

    void Awake()
    {
        ApplyLevel();
    }
	
	void Update ()
    {
        if (m_currentLevel == level)
        {
            // No change in level
            return;
        }

        ApplyLevel();
	}

    void ApplyLevel()
    {
        GameQualities.Level = level;

        m_currentLevel = level;
    }
}
