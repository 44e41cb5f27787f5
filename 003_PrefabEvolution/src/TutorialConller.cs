using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Game-wide tutorial settings and state. tutorial switches the tutorials on; tutorialing is true
/// from the start of the tutorial until the practice fight is committed (FightMgr clears it). The
/// buffs are given to both fighters for the practice fight and removed by a script command.
/// </summary>
public class TutorialConller : MonoBehaviour
{
	static TutorialConller s_instance;

	public bool tutorial = true;
	public string[] gameIntro = new string[0];	// localization keys of the welcome story
	public List<BuffPrototype> tutorialPlayerBuffs = new List<BuffPrototype>();
	public List<BuffPrototype> tutorialOpponentBuffs = new List<BuffPrototype>();

	[NonSerialized]
	public bool tutorialing;

	public static TutorialConller Instance
	{
		get
		{
			return s_instance;
		}
	}

	void Awake()
	{
		s_instance = this;
	}

	/// <summary>
	/// Leaves the welcome screen into the tutorial: the player data load leads on to the next
	/// screen.
	/// </summary>
	public void StarTutorialAttack()
	{
		tutorialing = true;
		PlayerDataMgr.Instance.Load();
	}

	/// <summary>
	/// Leaves the welcome screen without the tutorial, as far as the player data load that leads
	/// on to the init screen.
	/// </summary>
	public void SkipTutorial()
	{
		tutorialing = false;
		ControllerMgr.CloseKeyFilter();
		ScriptMarkMgr.SetOver(ScriptMark.Screen_Welcome, true, true);
		PlayerDataMgr.Instance.Load();
	}
}
