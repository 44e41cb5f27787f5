/*
 * On each enable, resets every object in shiftObjs to positionFrom and tweens it by offset over
 * shiftDuration with ease-out, playing moveSfx once per object; each finished tween sends
 * StartFlagShift to this GameObject.
 */
using UnityEngine;

public class PanelTweenPosition : MonoBehaviour
{

	public float shiftDuration;
	public GameObject[] shiftObjs;
	public AudioClip moveSfx;
	public Vector3 positionFrom;
	public Vector3 offset;
		
	void OnEnable()
	{
		foreach(GameObject shiftObj in shiftObjs)
		{
			NGUITools.SetActive(shiftObj, false); //hide all objs
			shiftObj.transform.localPosition = positionFrom; //reset position
			
			UITweener tweener = TweenPosition(shiftObj, shiftDuration, offset);
			tweener.onFinished = OnShiftFinished; //callback	
		}
	}
	
	void OnShiftFinished(UITweener tween)
	{
		SendMessage("StartFlagShift");
	}
	
	UITweener TweenPosition(GameObject obj, float duration, Vector3 offset)
	{
		NGUITools.SetActive(obj, true);
		
		if(moveSfx!=null)
			NGUITools.PlaySound(moveSfx);
		
		TweenPosition tween = UITweener.Begin<TweenPosition>(obj, duration);
		// from is read after the reset in OnEnable, so each tween runs from positionFrom to
		// positionFrom plus offset.
		tween.from = obj.transform.localPosition;
		tween.to = tween.from +offset;
		tween.method = UITweener.Method.EaseOut;
		return tween;
	}
}
