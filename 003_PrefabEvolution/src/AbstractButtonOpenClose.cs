using UnityEngine;

public abstract class AbstractButtonOpenClose : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	protected bool m_isOpen = false;

	public void OnClick()
	{	
		m_isOpen = !m_isOpen;

		if ( m_isOpen )
		{
	        DoOpen();
		}
		else
		{
			DoClose();
		}
	}

	protected abstract void DoOpen();

	protected abstract void DoClose();
}
