/*
 * Reads the icon_cfg CSV once and groups icon ids by the level at which they become active. The
 * result is cached in a static dictionary, which later calls return directly.
 */
using System.Collections.Generic;
using FileHelpers;
using UnityEngine;

	public class LoadIconConfig
	{
		/// <summary>
		/// The header row is skipped and blank lines are ignored; columns map in order to iconId,
		/// then activeLevel.
		/// </summary>
		[FileHelpers.IgnoreFirst()]
		[FileHelpers.DelimitedRecord(",")]
		[FileHelpers.IgnoreEmptyLines()]
		public class IconPrototype 
		{
			public int iconId;
			public int activeLevel;

		}

		static Dictionary<int, List<int>> iconConfigDic;
		static string ICON_CONFIG_FILE_NAME = "icon_cfg";

		public static Dictionary<int, List<int>> LoadFile()
		{
			// When the file is missing, the method returns null and leaves the cache unset, so the
			// next call tries to load again.
			if (iconConfigDic != null)
				return iconConfigDic;

			TextAsset textAsset = ResourceMgr.Load("chaos", ICON_CONFIG_FILE_NAME, typeof(TextAsset)) as TextAsset;
			if (textAsset == null)
			{
				CLog.LogWarning("not found file " + ICON_CONFIG_FILE_NAME);
				return null;
			}
			FileHelperEngine engine = new FileHelperEngine(typeof(IconPrototype));
			IconPrototype[] iconPrototypes = engine.ReadString(textAsset.text) as IconPrototype[];

			iconConfigDic = new Dictionary<int, List<int>>();

			// For example, rows (7,2), (9,2) and (4,5) give {2:[7,9], 5:[4]}; each list keeps the
			// file order.
			foreach(var prototype in iconPrototypes)
			{
				if (iconConfigDic.ContainsKey(prototype.activeLevel))
				{
					iconConfigDic[prototype.activeLevel].Add(prototype.iconId);
				}
				else
				{
					List<int> iconIdList = new List<int>();
					iconIdList.Add(prototype.iconId);
					iconConfigDic.Add(prototype.activeLevel, iconIdList);
				}

			}
			return iconConfigDic;
		}
	}
