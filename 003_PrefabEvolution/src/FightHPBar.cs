/*
 * Shows one fighter's HP, fury, stun flag and name line. With autoUpdate it reads the fighter's
 * runtime from FightMgr each frame; otherwise callers drive it through SetHP, SetFury and
 * SetLabel. HP changes set the slider, pick a colour from hpBarColors and move a reduce-effect
 * sprite, which tweens down after a loss. Fury can move gradually, with Update interpolating
 * toward _targetFury every frame.
 */
using UnityEngine;

public class FightHPBar : MonoBehaviour 
{
	private const float MINIMUM_WIDTH = 1f;

	public int playerIndex;
	
	public UISlider hpBar;
	public UISlicedSprite hpBarMiddleLayer;
	public UISlicedSprite hpBarReduceEffect;
	
	public UISlider furyBar;
	public GameObject furyBarFullEffect;
	
	public UILabel hpLabel;
	public UILabel nameLabel;
	public UILabel rankLabel;
	public UILabel zoneLabel;
	public UILabel ladderLabel;
	public GameObject ladderTag;
	
	public GameObject stunnedFlag;
	
	/// <summary>
	/// Ordered from lowest to highest HP; each colour covers an equal share of the range.
	/// </summary>
	public Color[] hpBarColors;
	
	public UITweener.Method hpAnimationMethod = UITweener.Method.EaseInOut;

	public bool animating = true;
	public float animatingTime = 1f;
	public float furyAnimatingTime = 1f;
	
	public bool autoUpdate = true;
	
	private int _currentHP = 0;
	private int _totalHP = 0;
	
	private float _furyChangeStartTime = 0f;
	private float _furyChangeTime = 1f;
	private int _targetFury = -1;
	
	private int _currentFury = 0;
	private int _totalFury = 0;
	
	private bool _stunned = false;
	
	void Update()
	{		
		if (autoUpdate)
		{
			UpdateHP();
			
			UpdateFury();
			
			UpdateStunned();
		}
		
		UpdateFuryChangeAnimation();
	}
	
	void OnEnable()
	{
		if (!autoUpdate)
		{
			return;
		}
		
		if (FightMgr.Instance == null)
		{
			return;
		}
		
		FightPlayerInfo player = FightMgr.Instance.GetPlayer(playerIndex);
		if (player == null)
		{
			return;
		}
		
		string colorString = string.Empty;
		
		// Only fighter 1 gets a level colour, chosen relative to the local player. For player
		// level 10: level 7 or lower gets the first tag, 8 to 12 the second, 13 or higher the
		// third.
		if (playerIndex == 1)
		{
			FightPlayerInfo myPlayer = FightMgr.Instance.Player;
			if (myPlayer != null)
			{
				if (player.runtime.level < myPlayer.runtime.level - 2)
				{
					colorString = "[00FF00]";
				}
				else if (player.runtime.level <= myPlayer.runtime.level + 2)
				{
					colorString = "[FFFF00]";
				}
				else
				{
					colorString = "[FF0000]";
				}
			}
		}
			
		SetLabel(InitMonsterObject.FormatToName(player.character.name), player.runtime.level, player.ownerName, colorString, string.Empty, string.Empty, string.Empty);
		
		SetStunned(player.runtime.stunned);
	}
	
	public void SetHP(int currentHP, int totalHP)
	{
		SetHP(currentHP, totalHP, animatingTime);
	}
	
	public void SetHP(int currentHP, int totalHP, float changeTime)
	{
		// Autoupdate calls this every frame; returning on unchanged values keeps a running reduce
		// tween from restarting.
		if(_currentHP == currentHP && _totalHP == totalHP)
			return;
		
		if (hpBarReduceEffect != null)
		{
			Vector2 hpBarFullSize = this.hpBar.fullSize;
			// Width scales with the HP share, e.g. full width 200 at 30/100 HP gives 60; zero
			// total gives 0.
			Vector3 newSize = new Vector3((totalHP > 0 ? hpBarFullSize.x * currentHP / totalHP : 0), hpBarFullSize.y, 1f);
		
			// Width is never left at 0; MINIMUM_WIDTH also serves as the hidden marker checked
			// below.
			if (newSize.x <= 0)
			{
				newSize.x = MINIMUM_WIDTH;
			}
			
			// Only a loss is animated. A gain, a zero time or a zero total snaps the sprite
			// instead.
			if (changeTime > 0 && totalHP > 0 && currentHP < _currentHP)
			{
				if (!hpBarReduceEffect.enabled && newSize.x > MINIMUM_WIDTH)
				{
					hpBarReduceEffect.enabled = true;
				}
				
				TweenScale tween = TweenScale.Begin(hpBarReduceEffect.gameObject, changeTime, newSize);
				tween.onFinished = OnTweenHPBarReduceEffectFinished;
				tween.method = hpAnimationMethod;
			}
			else
			{
				hpBarReduceEffect.enabled = (newSize.x > MINIMUM_WIDTH);
				
				hpBarReduceEffect.transform.localScale = newSize;
			}
		}

		DirectSetHP(currentHP, totalHP);
	}
	
	void OnTweenHPBarReduceEffectFinished(UITweener tween)
	{
		TweenScale ts = tween as TweenScale;
		// Hides the effect when a tween ends at minimum width, that is, after HP reached zero.
		if (hpBarReduceEffect.enabled && ts.to.x == MINIMUM_WIDTH)
		{
			hpBarReduceEffect.enabled = false;
		}
	}
	
	private void DirectSetHP(int currentHP, int totalHP)
	{
		CLog.Log("DirectSetHP " + currentHP + "/" + totalHP);
		
		_currentHP = currentHP;
		_totalHP = totalHP;
		
		hpLabel.text = currentHP.ToString();

		hpBar.sliderValue = (totalHP == 0 ? 0 : (float)currentHP / totalHP);
		
		if (hpBarMiddleLayer != null)
		{
			// The middle layer copies the slider foreground's scale and hides when its width is 0.
			hpBarMiddleLayer.transform.localScale = hpBar.foreground.localScale;
			hpBarMiddleLayer.enabled = (hpBarMiddleLayer.transform.localScale.x > 0);
		}
		
		UpdateHPColor ();
	}
	
	private void UpdateHPColor ()
	{
		int count = hpBarColors.Length;
		if (count < 1)
		{
			return;
		}

		float percent = (_totalHP > 0 ? (float)_currentHP / (float)_totalHP : 0f);
		percent = Mathf.Clamp(percent, 0f, 1f);
			
		// Maps the HP share to a colour slot, e.g. 4 colours at 30% gives floor(1.2) = 1. Full HP
		// gives 4, which is clamped to the last slot.
		int colorIndex = Mathf.FloorToInt(percent * count);

		if (colorIndex >= count)
		{
			colorIndex = count - 1;
		}

		Color color = hpBarColors[colorIndex];
		hpBar.foreground.GetComponent<UISlicedSprite>().color = color;
	}
	
	public void SetFury(int currentFury, int totalFury)
	{
		_currentFury = currentFury;
		_totalFury = totalFury;
		
		furyBar.sliderValue = (totalFury == 0 ? 0 : (float)currentFury / totalFury);
		// With a 0/0 reading, current equals total, so the full effect shows too.
		bool shouldActive = (currentFury == totalFury);
		if (shouldActive != furyBarFullEffect.activeSelf)
		{
			NGUITools.SetActive(furyBarFullEffect, shouldActive);
		}
	}
	
	public void SetTargetFury(int target, float changeTime)
	{
		_targetFury = target;
		
		_furyChangeStartTime = Time.time;
		
		CLog.Log("Target Fury: " + target);
		
		// A zero time would divide by zero in UpdateFuryChangeAnimation, so it is raised to 0.01
		// s.
		if (changeTime == 0)
		{
			changeTime = 0.01f;
		}
		
		_furyChangeTime = changeTime;
	}
	
	public void SetLabel(string name, int level, string owner, string color, string rank, string zone, string ladder)
	{
		// Level sits in literal square brackets, tinted by the colour tag and reset to white
		// before the closing bracket.
		nameLabel.text = string.Format("{0} [{1}{2}[FFFFFF]] ({3})", name, color, level, owner);
		rankLabel.text = rank;
		// The ladder tag hides only when both zone and ladder are empty.
		if (string.IsNullOrEmpty(zone) && string.IsNullOrEmpty(ladder))
		{
			NGUITools.SetActive(ladderTag, false);
		}
		else
		{
			NGUITools.SetActive(ladderTag, true);
			zoneLabel.text = zone;
			ladderLabel.text = ladder;
		}
	}
	
	public void SetStunned(bool stunned)
	{
		if (stunnedFlag != null)
		{
			NGUITools.SetActive(stunnedFlag, stunned);
		}
	}
	
	private void UpdateHP()
	{
		if (FightMgr.Instance == null)
		{
			SetHP(0, 0, 0);
			return;
		}
		
		FightPlayerInfo player = FightMgr.Instance.GetPlayer(playerIndex);
		
		if (player == null)
		{
			SetHP(0, 0, 0);
			return;
		}
		
		int newHP = player.runtime.hp;
		int newTotalHP = player.runtime.properties.totalHP;
		
		if(_currentHP == newHP && _totalHP == newTotalHP)
			return;
		
		SetHP(newHP, newTotalHP);
	}
	
	private void UpdateFury()
	{
		if (FightMgr.Instance == null)
		{
			SetFury(0, 0);
			return;
		}
		
		FightPlayerInfo player = FightMgr.Instance.GetPlayer(playerIndex);
		if (player == null)
		{
			SetFury(0, 0);
			return;
		}
		
		// Compares against the target, not the shown value, so an animation already heading there
		// isn't restarted.
		if (_targetFury == player.runtime.fury)
		{
			return;
		}
		
		if (animating)
		{
			if (_totalFury != player.runtime.properties.maxFury)
			{
				// The total is set here directly because the animation passes _totalFury to
				// SetFury on every step.
				_totalFury = player.runtime.properties.maxFury;
			}
			SetTargetFury(player.runtime.fury, furyAnimatingTime);
		}
		else
		{
			SetFury(player.runtime.fury, player.runtime.properties.maxFury);
		}
	}
	
	private void UpdateStunned()
	{
		if (FightMgr.Instance == null)
		{
			SetStunned(false);
			return;
		}
		
		FightPlayerInfo player = FightMgr.Instance.GetPlayer(playerIndex);
		if (player == null)
		{
			SetStunned(false);
			return;
		}
		
		if (_stunned == player.runtime.stunned)
		{
			return;
		}
		
		_stunned = player.runtime.stunned;
		
		SetStunned(_stunned);
	}
	
	private void UpdateFuryChangeAnimation()
	{
		if (_furyChangeStartTime == 0)
		{
			return;
		}
		
		// SetFury stores each step in _currentFury, so each frame interpolates from the last shown
		// value. For example, 0 toward 100 over 1 s shows 50 at 0.5 s, and the next frame starts
		// from 50. The cast truncates, and Lerp clamps at 1, so the target is reached once the
		// full time has passed.
		int animatedFury = (int)Mathf.Lerp(_currentFury, _targetFury, (Time.time - _furyChangeStartTime) / _furyChangeTime);
		
		SetFury(animatedFury, _totalFury);
		
		if (animatedFury == _targetFury)
		{
			// A start time of 0 marks the animation as idle.
			_furyChangeStartTime = 0;
		}
	}
}
