using UnityEngine;

public class EffectComponent : MonoBehaviour
{
    Effect			m_effect;
    
	// Use this for initialization
	void Start()
	{
		
	}
	 
	// Update is called once per frame
	void Update()
	{
		if( null != m_effect )
		{
			m_effect.Update();
		}   
	}
	
	public void SetEffect( Effect effect )
	{
		m_effect = effect;
	}
}
