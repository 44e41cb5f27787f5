/*
 * Copies ranges of effect entries from one EffectDataConfig into another, once for each
 * FXSplitItem, when Split is called on the FXSplitter component. Each item that is not skipped
 * passes its source range and destination start to dstConfig.Copy. The splitter logs each item's
 * outcome and combines all results into one success flag.
 */
using UnityEngine;

[System.Serializable]
public class FXSplitItem
{
    public EffectDataConfig srcConfig;
    public EffectDataConfig dstConfig;
    public int                srcStartIndex;
    public int                srcEndIndex;
    public int                dstStartIndex;
    public bool               isSkip;

    public bool Split()
    {
        // Passes the source range and destination start unchanged to dstConfig.Copy and returns
        // whatever Copy reports.
        return dstConfig.Copy(srcConfig, srcStartIndex, srcEndIndex, dstStartIndex);
    }

    public override string ToString()
    {
        string txt = string.Format("src({0}) -> dst({1}), srcStartIndex:{2}, srcEndIndex:{3}, dstStartIndex:{4}", srcConfig.name, dstConfig.name, srcStartIndex, srcEndIndex, dstStartIndex);
        return txt;
    }
}

public class FXSplitter : MonoBehaviour
{
    public FXSplitItem[]    items;
    public AbilityPrototype[] abilities;
    public int              abilityStartN = 1;
    public int              abilityEndN = 12;

    // Use this for initialization
    void Start ()
    {
	
    }
	
    // Update is called once per frame
    void Update () {
	
    }

    public void Split()
    {
        if (Debug.isDebugBuild)
        {
        }
        bool isSucceed = true;
        for (int i = 0; i < items.Length; ++i)
        {
            FXSplitItem item = items[i];
            if (item.isSkip)
            {
                continue;
            }

            bool result = item.Split();
            // The non-short-circuit &= still runs every later item after a failure, while
            // recording that one of them failed.
            isSucceed &= result;
            string txt = string.Format("Copy [{0}] is {1}", item.ToString(), (result ? "ok" : "fail"));
            if (result)
            {
                if (Debug.isDebugBuild)
                {
                    CLog.Log(txt);
                }
            }
            else
            {
                CLog.LogWarning(txt);
            }
        }

        if (isSucceed)
        {
            if (Debug.isDebugBuild)
            {
            }
        }
        else
        {
        }
    }
}
