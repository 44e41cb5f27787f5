/*
 * Loads attacker level settings from a delimited text asset as flat AttackerLevelEntry rows, turns
 * each into a nested AttackerLevel, and picks the settings for a given level. Load must run before
 * GetLevelCfg, since the array stays null until then. The two converters move data between the
 * flat and nested forms, joining and splitting list fields with ';'.
 */
using System.Collections.Generic;
using UnityEngine;

public class AttackerLevelMgr
{

  static AttackerLevel[] attackerLevel;

  /// <summary>
  /// Expects rows sorted by ascending level and returns the last row whose level is at or below the
  /// request. Example: levels 1, 5, 10 with request 7 stops at index 2 and returns level 5; request
  /// 0 returns level 1; request 12 returns level 10.
  /// </summary>
  public static AttackerLevel GetLevelCfg(int level)
  {
    if (attackerLevel.Length == 0)
      return null;

    for (int i = 0; i < attackerLevel.Length; i++)
    {
      AttackerLevel al = attackerLevel[i];
      if (al.level > level)
      {
        // Max keeps the index at 0 when even the first row is above the request.
        return attackerLevel[Mathf.Max(i - 1, 0)];
      }
    }

    return attackerLevel[attackerLevel.Length - 1];
  }

  public static void Load()
  {
    // Left null when the asset is missing or has no rows.
    attackerLevel = LoadAttackerLevels("chaos", "attacker_level_cfg");
  }

  public static AttackerLevelEntry AttackerLevelToEntry(AttackerLevel al)
  {
    if (al == null) return null;
    // Flattens the nested light/heavy attack and player/opponent settings into single columns; the
    // interims and buff lists become ';'-joined strings.
    AttackerLevelEntry entry = new AttackerLevelEntry
    {
      level = al.level,
      fightInterval = al.fightInterval,

      perfectDodgeTimeForLight = al.perfectDodgeTimeForLight,
      perfectDodgeTimeForHeavy = al.perfectDodgeTimeForHeavy,

      perfectBlockTimeForLight = al.perfectBlockTimeForLight,
      perfectBlockTimeForHeavy = al.perfectBlockTimeForHeavy,

      lightAttackDeflectPrePerfectAnimationRatio = al.lightAttack.deflectPrePerfectAnimationRatio,
      lightAttackDeflectPostPerfectAnimationRatio = al.lightAttack.deflectPostPerfectAnimationRatio,

      heavyAttackDeflectPrePerfectAnimationRatio = al.heavyAttack.deflectPrePerfectAnimationRatio,
      heavyAttackDeflectPostPerfectAnimationRatio = al.heavyAttack.deflectPostPerfectAnimationRatio,

      interims = StringUtil.StringArrayToString(al.interims, ';'),

      playerSpellPreInterruptableAnimationRatio = al.player.spellPreInterruptableAnimationRatio,
      playerSpellPostInterruptableAnimationRatio = al.player.spellPostInterruptableAnimationRatio,

      playerInitialBuffs = BuffPrototype.BuffPrototypesToFileNamesString(al.player.initialBuffs, ';'),

      opponentSpellPreInterruptableAnimationRatio = al.opponent.spellPreInterruptableAnimationRatio,
      opponentSpellPostInterruptableAnimationRatio = al.opponent.spellPostInterruptableAnimationRatio,

      opponentInitialBuffs = BuffPrototype.BuffPrototypesToFileNamesString(al.opponent.initialBuffs, ';')
    };
    return entry;
  }

  public static AttackerLevel EntryToAttackerLevel(AttackerLevelEntry entry)
  {
    if (entry == null) return null;
    AttackerLevel al = new AttackerLevel();
    al.level = entry.level;
    al.fightInterval = entry.fightInterval;

    al.perfectDodgeTimeForLight = entry.perfectDodgeTimeForLight;
    al.perfectDodgeTimeForHeavy = entry.perfectDodgeTimeForHeavy;

    al.perfectBlockTimeForLight = entry.perfectBlockTimeForLight;
    al.perfectBlockTimeForHeavy = entry.perfectBlockTimeForHeavy;

    
    AttackerLevel.AttackCfgs lightAttackCfgs = new AttackerLevel.AttackCfgs();
    lightAttackCfgs.deflectPrePerfectAnimationRatio = entry.lightAttackDeflectPrePerfectAnimationRatio;
    lightAttackCfgs.deflectPostPerfectAnimationRatio = entry.lightAttackDeflectPostPerfectAnimationRatio;
    al.lightAttack = lightAttackCfgs;

    AttackerLevel.AttackCfgs heavyAttackCfgs = new AttackerLevel.AttackCfgs();
    heavyAttackCfgs.deflectPrePerfectAnimationRatio = entry.heavyAttackDeflectPrePerfectAnimationRatio;
    heavyAttackCfgs.deflectPostPerfectAnimationRatio = entry.heavyAttackDeflectPostPerfectAnimationRatio;
    al.heavyAttack = heavyAttackCfgs;

    // An empty column leaves interims at its default.
    if (!string.IsNullOrEmpty(entry.interims))
    {
      al.interims = entry.interims.Split(';');
    }

    AttackerLevel.SideCfgs playerConfigs = new AttackerLevel.SideCfgs();
    playerConfigs.spellPreInterruptableAnimationRatio = entry.playerSpellPreInterruptableAnimationRatio;
    playerConfigs.spellPostInterruptableAnimationRatio = entry.playerSpellPostInterruptableAnimationRatio;
    // Rebuilds buff prototypes from the ';'-separated file names written by AttackerLevelToEntry.
    playerConfigs.initialBuffs = BuffPrototype.FileNamesStringToBuffPrototypes(entry.playerInitialBuffs, ';'); ;

    al.player = playerConfigs;

    AttackerLevel.SideCfgs opponentConfigs = new AttackerLevel.SideCfgs();
    opponentConfigs.spellPreInterruptableAnimationRatio = entry.opponentSpellPreInterruptableAnimationRatio;
    opponentConfigs.spellPostInterruptableAnimationRatio = entry.opponentSpellPostInterruptableAnimationRatio;
    opponentConfigs.initialBuffs = BuffPrototype.FileNamesStringToBuffPrototypes(entry.opponentInitialBuffs, ';'); ;
    
    al.opponent = opponentConfigs;

    return al;
  }

  private static AttackerLevel[] LoadAttackerLevels(string bundle, string asset)
  {
    TextAsset textAsset = ResourceMgr.Load(bundle, asset, typeof(TextAsset)) as TextAsset;

    if (textAsset == null)
    {
      return null;
    }

    FileHelpers.FileHelperEngine engine = new FileHelpers.FileHelperEngine(typeof(AttackerLevelEntry));

    AttackerLevelEntry[] entries = engine.ReadString(textAsset.text) as AttackerLevelEntry[];
    if (ArrayUtil.IsNullOrEmpty(entries))
    {
      return null;
    }

    List<AttackerLevel> levels = new List<AttackerLevel>();

    foreach (AttackerLevelEntry entry in entries)
    {
      AttackerLevel al = EntryToAttackerLevel(entry);
      // Null only for a null row, so every parsed row is kept.
      if(al == null)
      {
        continue;
      }
      levels.Add(al);
    }

    return levels.ToArray();
  }
}
