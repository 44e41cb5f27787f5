/*
 * Shows a counter-attack countdown on a slider and a label, restarted by Go.
 */
using UnityEngine;

public class CounterAttackIndicator : MonoBehaviour {

	UISlider _slider;
	
	UILabel _label;
	
	float _startTime;
	
	public float totalTime = 1.0f;//反击时长
	
	void Awake()
	{
		_slider = GetComponent<UISlider>();
		_label = GetComponentInChildren<UILabel>();
	}
	
	void Update()
	{
		UpdateTime();
	}

	void UpdateTime()
	{
		// With totalTime 1 and 0.25 s since Go, value is 0.75, so the slider shows 0.75 and the
		// label "Counter Attack 0.75"; the value stops at 0.
		float value = totalTime - (Time.time - _startTime);
		
		if(value<0)
		{
			value = 0;
        }
		
		float currentValue = value/(totalTime);
		if(currentValue!=_slider.sliderValue)
		{
			
			_slider.sliderValue = currentValue;
			
			_label.text = "Counter Attack "+value.ToString("0.00");
		}
	}
	
	public void Go()
	{
		_startTime = Time.time;
		
		UpdateTime();
	}
}
