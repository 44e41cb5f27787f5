/*
 * Lazily created single instance that loads the achievement table once. It parses the table's text
 * with FileHelpers into AchievementPrototype records and keys them by id.
 */
using UnityEngine;
using FileHelpers;
using System.Collections.Generic;


public class AchievementCfg  {
    private const string ACHIEVEMENT_CONFIG_FILE_NAME = "achievement_cfg";


    private static AchievementCfg instance;
    public static AchievementCfg Instance
    {
        get
        {
            if (instance == null)
                instance = new AchievementCfg();
            return instance;
        }
    }

    private Dictionary<int, AchievementPrototype> achevementData;

    private AchievementCfg() {
        LoadFile();
    }

    private void LoadFile() {
        TextAsset configFile = ResourceMgr.Load("chaos", ACHIEVEMENT_CONFIG_FILE_NAME, typeof(TextAsset)) as TextAsset;
        // A missing asset leaves the dictionary null, so Getata retries the load on each call
        // until it succeeds.
        if (configFile == null)
            return;
        FileHelperEngine fileHelperEngin = new FileHelperEngine(typeof(AchievementPrototype));
        AchievementPrototype[] records = fileHelperEngin.ReadString(configFile.text) as AchievementPrototype[];
        achevementData = new Dictionary<int, AchievementPrototype>();
        foreach (AchievementPrototype data in records)
        {
            // Negative ids are skipped. A repeated id makes Dictionary.Add throw
            // ArgumentException.
            if (data.id <= -1)
                continue;
            achevementData.Add(data.id, data);
        }
    }

    public Dictionary<int, AchievementPrototype> Getata() {
        if (achevementData == null)
            LoadFile();
        return achevementData;
    }
}
