/*
 * Reads a comma-separated player rank table into a static dictionary keyed by rank and answers two
 * queries from it: whether enough characters meet a rank's class requirement, and how much XP a
 * rank needs. Both queries call LoadFile on first use.
 */
using System.Collections.Generic;
using UnityEngine;
using FileHelpers;

public class JockeyLevelCheck 
{
	private static string PLAYER_LEVEL_CONFIG_FILE_NAME = "player_xp";
	
	[DelimitedRecord(",")]
    [IgnoreFirst, IgnoreEmptyLines]
    public class PlayerLevelCfg
    {
		public int rank;
		public int xpNeeded;
		public int winXp;
		public int loseXp;
		public int crystal;
		public int pa;
		public string condition;
	}
	
    #region 读取数据时使用的临时变量
	private static Dictionary<int, PlayerLevelCfg> playerDictionary;
	#endregion
	/// <summary>
    /// 加载文件
    /// </summary>
    public static void LoadFile()
    {
		TextAsset txtFile = ResourceMgr.Load("chaos", PLAYER_LEVEL_CONFIG_FILE_NAME, typeof(TextAsset)) as TextAsset;

        if (txtFile == null)
        {
            return;
        }

        // FileHelpers fills PlayerLevelCfg fields in declared order from each line, skipping the
        // first line as a header and ignoring empty lines.
        FileHelperEngine engine = new FileHelperEngine(typeof(PlayerLevelCfg));
        PlayerLevelCfg[] resList = engine.ReadString(txtFile.text) as PlayerLevelCfg[];

		playerDictionary = new Dictionary<int, PlayerLevelCfg>();
		foreach (PlayerLevelCfg bsc in  resList)
        {
            // When a rank appears more than once, the first row wins.
            if (playerDictionary.ContainsKey(bsc.rank))
            {
                continue;
            }

            playerDictionary.Add(bsc.rank, bsc);
        }
    }
	
	/// <summary>
    /// 获取判断骑师是否可以升级
    /// </summary>
    /// <returns></returns>
    public static bool Check(int level)
    {
		if (playerDictionary == null)
        {
            LoadFile();
        }
		if(!playerDictionary.ContainsKey(level))
			return false;
		
		PlayerLevelCfg tCfg = playerDictionary[level];
		
		// The condition must be "count;classLevel"; for example "3;2" needs at least three
		// characters with ClassDivision of 2 or more. Any other number of parts returns false, and
		// int.Parse throws on a non-numeric part.
		string []tCondition = tCfg.condition.Split(';');
		if(tCondition == null || tCondition.Length != 2)
		{
			return false;
		}
		int tClassLevelCountNeeded = 0;
		int tClassLevelNeeded = 0;
		tClassLevelCountNeeded = int.Parse(tCondition[0]);
		tClassLevelNeeded = int.Parse(tCondition[1]);
		
		for (int i = 0, size = PlayerDataMgr.Instance.CharacterCount; i < size; ++i) 
       	{
            CharacterDataWrapper tCharacterWrapper = PlayerDataMgr.Instance.GetCharacterWrapper(i);
            if (tCharacterWrapper == null)
            {
				continue;
            }
			
			if(tCharacterWrapper.ClassDivision >= tClassLevelNeeded)
			{
				// Counts the requirement down; with 3 required and four qualifying characters it
				// ends at -1, which still passes.
				tClassLevelCountNeeded--;
			}
		}

		if(tClassLevelCountNeeded <= 0)
			return true;
		return false;
	}
	
	/// <summary>
	/// Returns 0 for a rank that is not in the table.
	/// </summary>
	public static int GetXpMaxByJockeyLevel(int level)
	{
		if (playerDictionary == null)
        {
            LoadFile();
        }
		if(!playerDictionary.ContainsKey(level))
			return 0;
		
		return playerDictionary[level].xpNeeded;
	}
}
