using UnityEngine;

/// <summary>
/// Destroys whole subtrees of the game object it sits on, by the name of their top child (e.g. the
/// "UI" tree), to free what they hold.
/// </summary>
public class GameChildKillerMgr : MonoBehaviour
{
    private static GameChildKillerMgr s_instance;

    public static GameChildKillerMgr Instance
    {
        get { return s_instance; }
    }

    void Awake()
    {
        s_instance = this;
    }

    public void Kill(string childName)
    {
        Transform child = transform.Find(childName);
        if (child == null)
        {
            CLog.LogWarning("GameChildKillerMgr: no child \"" + childName + "\" under " + name);
            return;
        }

        child.parent = null;
        Destroy(child.gameObject);
    }
}
