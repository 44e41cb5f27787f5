/*
 * Shows a slider's value, optionally after a localized title, and reports each change up the
 * hierarchy with its path and key. Awake makes this object the slider's event receiver, so
 * OnSliderChange runs here. That handler refreshes the label and sends OnSliderItemChange to the
 * parents with a SliderChangeEventArgs. SetFocus only swaps the background and thumb sprites.
 */
using UnityEngine;
using System.Collections.Generic;

public class SliderMenuItem : MonoBehaviour {
	public UISlider slider;
	public UILabel label;
	
	private string titleKey;
	
	public string title {
		set {
			// Setting the same title again skips the relabel.
			if (this.titleKey == value) return;
			this.titleKey = value;
			UpdateLable();
		}
	}
	
	public List<string> path;
	public string key;
	
	void Awake() {
		this.slider.eventReceiver = this.gameObject;
		UpdateLable();
	}
	
	private void OnSliderChange() {
		UpdateLable();
		
		SliderChangeEventArgs args = new SliderChangeEventArgs();
		args.path = this.path;
		args.key = this.key;
		args.sliderValue = this.slider.sliderValue;
		this.SendMessageUpwards("OnSliderItemChange", args);
	}
	
	private void UpdateLable() {
		if (string.IsNullOrEmpty(this.titleKey)) {
			// With no title key the label is only the value with two decimals, so 0.5 shows as
			// "0.50".
			this.label.text = this.slider.sliderValue.ToString("0.00");
		} else {
		this.label.text = Localization.Localize(this.titleKey) + " " + this.slider.sliderValue.ToString("0.00");
		}
	}
	
	public void SetFocus(bool focus) {
		// change slider bg image
		{
			// A missing Background or Thumb child, or a missing sprite on it, is skipped without
			// error.
			Transform bgTF = this.slider.transform.Find("Background");
			if (bgTF != null) {
				UISlicedSprite bg = bgTF.GetComponent<UISlicedSprite>();
				if (bg != null) {
					bg.spriteName = focus ? "progressbar_select_under" : "progressbar_01_under";
				}
			}
			
			Transform thumbTF = this.slider.transform.Find("Thumb");
			if (thumbTF != null) {
				UISprite thumb = thumbTF.GetComponent<UISprite>();
				if (thumb != null) {
					thumb.spriteName = focus ? "progressbar_select_top" : "progressbar_01_top";
				}
			}
		}
	}
}
