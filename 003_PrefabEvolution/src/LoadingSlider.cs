/*
 * Drives an NGUI progress bar. Setting sliderValue tweens from the old value to the new one over
 * 0.5 s, and each tween step fills the Foreground sprite and slides the Mark child. When a step
 * reaches exactly 1, the LoadingAnimMgr black-panel move starts.
 */
using UnityEngine;

public class LoadingSlider : MonoBehaviour {

	static private LoadingSlider s_instance;

	static public LoadingSlider Instance{
		get{
			return s_instance;
		}
	}

	Transform m_foreground;
	Transform m_mark;

	void Awake(){
		s_instance = this;
		m_foreground = this.transform.FindChild("Foreground");
		m_mark = this.transform.FindChild("Mark");
	}

	float m_sliderValue;
	public float sliderValue{
		get{
			return m_sliderValue;
		}
		set{
			// Equal values are ignored, so repeated sets do not restart the tween.
			if(m_sliderValue != value){
				ChangeSliderValue(value);
			}
		}
	}

	void ChangeSliderValue(float val){
		iTween.ValueTo(gameObject,iTween.Hash("from",m_sliderValue, "to",val, "time",.5f,"easetype",iTween.EaseType.easeOutQuad, "onupdate","UpdateSlider"));
		
		// Stored at once, so the getter returns the target value while the bar is still animating.
		m_sliderValue = val;
	}

	void UpdateSlider(float val){
		m_foreground.GetComponent<UISprite>().fillAmount = val;
		// Maps 0..1 onto x -375..375; for example, 0.5 gives x 0.
		m_mark.localPosition = new Vector3(750 * val - 375, m_mark.localPosition.y, m_mark.localPosition.z);
		
		if(val == 1f){
			LoadingAnimMgr.Instance.startLoadingBlackAnim();
		}
	}

	void OnDisable(){
		m_foreground.GetComponent<UISprite>().fillAmount = 0;
		m_mark.localPosition = new Vector3(-375, m_mark.localPosition.y, m_mark.localPosition.z);
	}

	void OnEnable(){
		m_sliderValue = 0;
	}
}
