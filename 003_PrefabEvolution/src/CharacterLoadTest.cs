/*
 * Loads a random character from monsterCfg on each button press and allows only one load at a
 * time. Only the latest loaded character is kept, and the GUI shows the loader's name in a style
 * that swaps every 0.25 seconds, plus a running list of loaded names. After each load the previous
 * character is destroyed and unused assets are unloaded, and no new load starts until that unload
 * is done.
 */
using UnityEngine;
using System.Text;

public class CharacterLoadTest : MonoBehaviour {

	public MonsterConfiguration monsterCfg;
	public GUIStyle loadingStyle1;
	public GUIStyle loadingStyle2;
	
	GameObject m_character;
	
	GameObject m_loader;
	bool m_loadingStyle1 = true;
	int m_loadCount = 0;
	
	AsyncOperation m_unloadOperation;
	
	StringBuilder m_loadHistory = new StringBuilder();
	
	int m_size = 200;
	
	// Use this for initialization
	void Start () {
		m_size = Screen.width / 4;
		
		InvokeRepeating("ChangeLoadingStyle", 0.25f, 0.25f);
	}
	
	void OnGUI () {
		// With m_size 200, from an 800-pixel-wide screen, interval is 50 and h is 33 after integer
		// division.
		int interval = m_size / 4;
		int h = m_size / 6;
		
		if(GUI.Button(new Rect(interval, interval, m_size, h), "Load " + m_loadCount))
		{
			int index = Random.Range(0, monsterCfg.characters.Length);
			
			BeginLoad(index);
		}
		
		if(m_loader != null)
		{
			GUI.Label(new Rect(interval, interval * 2, m_size, h), m_loader.name, m_loadingStyle1?loadingStyle1:loadingStyle2);
		}
		
		GUI.Label(new Rect(interval, interval * 3, m_size * 2, m_size * 2), m_loadHistory.ToString());
	}
	
	void ChangeLoadingStyle()
	{
		m_loadingStyle1 = !m_loadingStyle1;
	}
	
	void BeginLoad(int index)
	{
		if(m_loader != null || (m_unloadOperation != null && !m_unloadOperation.isDone))
		{
			return;
		}
		
		m_loader = GameCharacterLoader.BeginLoad(monsterCfg.characters[index], 1, 1, false, OnCharacterLoaded);
	}
	
	void OnCharacterLoaded(GameObject character, object passby, bool aborted)
	{
		m_loader = null;
		
		if(m_character != null)
		{
			CharacterHelper.DestroyCharacter(m_character);
			m_character = null;
		}
		m_character = character;
		
		m_loadHistory.Append(character.name);
		m_loadHistory.Append(", ");
		
		m_loadCount++;
		
		m_unloadOperation = Resources.UnloadUnusedAssets();
	}
}
