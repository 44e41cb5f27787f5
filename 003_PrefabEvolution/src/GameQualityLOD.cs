/*
 * On Awake, removes just this component when the current quality level is listed in levels, and
 * destroys the whole GameObject otherwise, including when levels is empty.
 */
using UnityEngine;

/// <summary>
/// generic "destroy me if" script for quality level control
/// </summary>
public class GameQualityLOD : MonoBehaviour
{
    public GameQualities.QualityLevel[] levels;

    static bool DEBUG = false;

    void Awake()
    {
        CheckGameQuality();
    }

    void CheckGameQuality()
    {
        GameQualities.QualityLevel level = GameQualities.Level;

        for (int i = 0; i < levels.Length; i++)
        {
            if (levels[i] == level)
            {
                Destroy(this);
                return;
            }
        }

        Destroy(gameObject);
    }
}
