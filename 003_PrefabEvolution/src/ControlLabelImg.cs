/*
 * Loads the control-help image for the current language into controlLabel and reloads it when the
 * language changes.
 */
using UnityEngine;

public class ControlLabelImg : MonoBehaviour {
	public UITexture controlLabel;
	private string m_path;
	private string m_language;
	private bool m_stateStart = false;

	/// <summary>
	/// Reloads only when the language has actually changed since the last load.
	/// </summary>
	void OnLocalize(Localization loc)
	{
		CLog.LogWarning("Come in");
		if(m_language != loc.currentLanguage)
		{
			Localize();
		}
	}
	void OnEnable()
	{
		// m_stateStart skips the first OnEnable, which runs before Start, so the texture is not
		// loaded twice.
		if(m_stateStart && Localization.instance != null)
			Localize();
	}
	// Use this for initialization
	void Start () {
		m_stateStart = true;
		Localize();
	}

	void InitControlLabel()
	{
		Texture2D texture = Resources.Load(m_path, typeof(Texture2D)) as Texture2D;

		// If nothing exists at the path, the previous texture stays on the label.
		if(texture != null)
		{
			controlLabel.mainTexture = texture;
	
		}
	}

	void InitPath()
	{
		m_language = Localization.instance.currentLanguage;
		m_path = "Images/Controls/ControlHelp_Amazon_" + m_language;
	}

	public void Localize()
	{
		InitPath();
		InitControlLabel();
	}
}
