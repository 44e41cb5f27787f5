/*
 * Shows one buff icon, or an empty slot when given null, and keeps its stack count, extra value,
 * radial fill and time text current. SetBuff stores the buff, picks atlas and sprite, then runs
 * OnChanged. OnChanged also answers BuffMgr change events for the same id and side, restarting an
 * iTween that moves the fill from the remaining share down to zero over the remaining time. Each
 * tween step calls UpdateFillAmount, which refreshes the time text and starts the alpha tweens
 * once the remaining time is at or below tipTime. When BuffMgr reports its buff's exit, the item
 * destroys itself and raises OnDestroyed.
 */
using System;
using UnityEngine;

public class BuffItem : MonoBehaviour
{
	public UISprite[] buffIcon;
	public UILabel remainingTimeText;
	public UILabel stackCountLable;
	public UILabel extValueLabel;
	public float tipTime;
	public TweenAlpha[] m_alphaTipTweenAlpha;
	public bool showTimeLabel = true;
	public bool fillEffect = true;

	public UIAtlas gameAtlas;
	public UIAtlas iconAtlas;

	/// <summary>
	/// True while the alpha flash runs; set in UpdateFillAmount and reset in OnChanged once time
	/// rises above tipTime.
	/// </summary>
	private bool m_isTip;
	private bool m_isDefender;
	public Action OnDestroyed;

	public BuffController buffController;
	/// <summary>
	/// Together with m_isDefender this identifies the buff; events for other buffs are ignored.
	/// </summary>
	public int m_buffId;
	private BuffInstance m_buff;
	private float m_remainingTime;
	
	private void OnEnable ()
	{
		BuffMgr.Instance.onBuffExit += OnBuffExit;
		BuffMgr.Instance.onBuffChange += OnChanged;
	}
	
	private void OnDisable ()
	{
		BuffMgr.Instance.onBuffExit -= OnBuffExit;
		BuffMgr.Instance.onBuffChange -= OnChanged;
	}

	void UpdateExtValue ()
	{
		if (extValueLabel == null) {
			return;
		}
		int val = m_buff.ExtValue;
		// The extra value is shown only when positive.
		if (val > 0) {
			extValueLabel.enabled = true;
			extValueLabel.text = val.ToString ();				
		} else {
			extValueLabel.enabled = false;
			extValueLabel.text = string.Empty;
		}
	}

	public void SetBuff (BuffInstance buffInstance)
	{
		// Applied before the null check, so placeholders follow the same setting.
		remainingTimeText.enabled = showTimeLabel;

		bool isNull = (buffInstance == null);

		m_buff = buffInstance;
		// For null, id, side and remaining time keep their previous values.
		if (!isNull) {
			m_remainingTime = buffInstance.RemainingTime;	
			m_buffId = buffInstance.Id;
			m_isDefender = buffInstance.Target.isPlayer;
		}

		// Placeholders show a frame sprite from gameAtlas; real buffs use their prototype icon
		// from iconAtlas.
		string icon = isNull ? "mainscreen_menu_frame" : buffInstance.Prototype.icon;
		buffIcon[0].atlas = (isNull ? gameAtlas : iconAtlas);
		buffIcon[1].atlas = (isNull ? gameAtlas : iconAtlas);

		UIUtil.SetSprite (buffIcon [0], icon, "buff_unknown");
		UIUtil.SetSprite (buffIcon [1], icon, "buff_unknown");
		OnChanged (buffInstance);
	}

	private void OnChanged (BuffInstance buffInstance)
	{
		if (buffInstance == null)
			return;

		if (buffInstance.Id != m_buffId || buffInstance.Target.isPlayer != m_isDefender) {
			return;
		}

		int stackCount = buffInstance.StackCount;
		if (stackCountLable != null) {
			if (stackCount > 1) {
				stackCountLable.enabled = true;
				stackCountLable.text = stackCount.ToString ();
			} else {
				stackCountLable.enabled = false;
				stackCountLable.text = string.Empty;
			}
		}

		m_remainingTime = buffInstance.RemainingTime;

		// Permanent buffs (duration -1) skip the tween and leave the fill alone. Example: duration
		// 60 with 30 remaining starts at 0.5 and reaches 0 in 30 seconds.
		float totalDuration = buffInstance.Prototype.duration;
		if (totalDuration > 0) {
			float fillAmout = m_remainingTime / totalDuration;
			// Stopping first leaves only one tween driving the fill.
			iTween.Stop (gameObject);
			iTween.ValueTo (gameObject, iTween.Hash (
				                        "from", fillAmout,
				                        "to", 0,
				                        "time", m_remainingTime,
				                        "easetype", iTween.EaseType.linear,
				                        "onupdate", "UpdateFillAmount"
				                        ));
		}

		// A buff refreshed above tipTime stops flashing and gets its normal alphas back.
		if (m_remainingTime > tipTime && m_isTip) {
			m_isTip = false;
			buffIcon [0].alpha = 1;
			buffIcon [1].alpha = 0.4f;
			foreach (TweenAlpha talpha in m_alphaTipTweenAlpha) {
				talpha.enabled = false;
			}
		}
		
		UpdateExtValue ();
	}

	private void OnBuffExit (BuffInstance buffInstance)
	{
		if (buffInstance.Id == m_buffId && buffInstance.Target.isPlayer == m_isDefender) {
			if (buffController != null) {
				buffController.reSetPosition = true;
			}

			// Destroyed before OnDestroyed is raised, so the controller's child count already
			// excludes this item.
			DestroyImmediate (gameObject);

			if (OnDestroyed != null)
				OnDestroyed ();
		}
	}

	void UpdateFillAmount (float val)
	{
		if (m_remainingTime == float.MaxValue) {
			return;
		}

		// Near-zero steps are ignored, so the fill keeps the last value above 0.001.
		if (val < 0.001f)
			return;

		if (fillEffect) {
			buffIcon [0].fillAmount = val;
		}
 
		// The text reads the buff's live remaining time, not the tweened value.
		float remainingTime = m_buff.RemainingTime;
		if (remainingTimeText.enabled) {
			remainingTimeText.text = ParseTimeToString (remainingTime);
		}
		if (remainingTime > tipTime) {
			return;
		}
		if (m_isTip) {
			return;
		}
		m_isTip = true;

		foreach (TweenAlpha talpha in m_alphaTipTweenAlpha) {
			talpha.enabled = true;
		}
	}

	/// <summary>
	/// Uses the largest whole unit with rounding: 100000 s gives 1d, 5000 s gives 1h. Minutes are
	/// truncated by the int cast, so 119 s gives 1m. Zero or negative time gives 0s.
	/// </summary>
	public static string ParseTimeToString (float time)
	{
		string hourStr = "0s";

		float days = time / 3600.0f / 24.0f; 
		if (days >= 1) {
            hourStr = Mathf.RoundToInt(days) + "d";
			return hourStr;
		}

		float hour = time / 3600.0f; 
		if (hour >= 1) {
			hourStr = Mathf.RoundToInt (hour) + "h";
			return hourStr;
		}
		
		int min = (int)(time / 60.0f);
		if (min > 0) {
			hourStr = Mathf.RoundToInt (min) + "m";
			return hourStr;
		}

		if (time > 0) {
			hourStr = Mathf.RoundToInt (time) + "s";
			return hourStr;
		}

		return hourStr;
	}
}
