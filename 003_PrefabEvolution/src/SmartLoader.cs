using UnityEngine;

public class SmartLoader : MonoBehaviour 
{
	public GameObject[] objects;
	private	int m_count;
	
	// Use this for initialization
	void Start () 
	{
		m_count = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (m_count >= objects.Length)
		{
			return;
		}
		
		if (objects[m_count]==null)
		{
			++m_count;
			return;
		}
		
		
		GameObject obj = GameObject.Instantiate(objects[m_count]) as GameObject;
		obj.name = objects[m_count].name;
		++m_count;
	}
}
