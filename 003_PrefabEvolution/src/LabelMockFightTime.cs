using UnityEngine;

public class LabelMockFightTime : MonoBehaviour {

	private UILabel _label;

	private float _currentTime;

	void Awake()
	{
		_label = GetComponent<UILabel>();
	}

	void Update()
	{
		float time = MockFightMgr.instance.ElapsedTime;

		//Don't need to update when the time is not changed
		if(_currentTime == time) return;

		_currentTime = time;
		if(_label != null)
		{
			_label.text = time.ToString("0.00");
		}
	}
}
