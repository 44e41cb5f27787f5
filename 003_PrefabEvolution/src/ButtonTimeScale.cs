using UnityEngine;

public class ButtonTimeScale : MonoBehaviour 
{
	public float m_timeScale = 0.1f;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	bool m_isOpen = true;

	public void OnClick()
	{
		if ( m_isOpen )
		{
			Time.timeScale = m_timeScale;
		}
		else
		{
			Time.timeScale = 1.0f;
		}

		m_isOpen = !m_isOpen;
	}
}
