/*
 * Runs the boss-win screen as a chain of NGUI tweens, each one's completion callback starting the
 * next: background and scene tag slide in, then the black panel, the final-boss head, the talk box
 * and its text, and the mini-boss unless this is the final boss. After outDelay the same pieces
 * leave in reverse order, and OnFnished switches to the next screen. SetInfo fills the labels and
 * calls Init, which puts every piece back at its start state. FinishedNow lets a caller skip
 * ahead: the first call jumps to the end of the entry sequence, and a second call during the wait
 * jumps to the screen switch.
 */
using UnityEngine;

using MyLocalization = Localization;

public class FightBossWin : MonoBehaviour
{
	public float frequency = 0.1f;
	public UISprite finalBossIcon;
	public UILabel finalBossName;
	public UISprite bossIcon;
	public UILabel bossName;
	
	public UISprite sceneSprite;
	public UILabel sceneNameLabel;
	public UILabel sceneTagLabel;
	public UITexture background;
	public CommonEffectCfg backgroundTagAppear;
	
	public GameObject sceneTag;
	public Transform sceneTagAppearPosition;
	public Transform sceneTagDisappearPosition;
	public CommonEffectCfg sceneTagAppear;
	
	public GameObject main;
	public UISprite mainBlackBackground;
	public CommonEffectCfg mainBlackAppear;
	public CommonEffectCfg mainBlackDisappear;
	
	public GameObject finalBossHead;
	public Transform finalBossAppearPosition;
	public Transform finalBossDisappearPosition;
	public CommonEffectCfg finalBossHeadAppear;
	public CommonEffectCfg finalBossHeadDisappear;
	
	public UIPanel talkBoxPanel;
	public CommonEffectCfg talkBoxPanelDisappear;
	
	string text = "The boss’ portrait will be select from current Jockey portraits, so the overall number of the Jockeys will reduced to 23, the new unlock order will be:";

	UILabel talkLabe;
	public UILabel talkLabel;
	public UILabel talkLabe2;
	public CommonEffectCfg talkLabeAppear;
	
	public UISprite talkBox;
	public Vector3 talkBoxscaleTarget_1;
	public Vector3 talkBoxscaleTarget_2;
	public CommonEffectCfg talkBoxAppear;
	
	public GameObject miniBoss;
	public Transform miniBossAppearPosition;
	public Transform miniBossDisAppearPosition;
	public CommonEffectCfg miniBossAppear;
	public CommonEffectCfg miniBossDisappear;
	
	public float outDelay = 3;
	
	public bool final = false;
	
	UIEffectUtil effectUtil;
	
	/// <summary>
	/// Start plays the sequence on first enable and sets executeStartMethod. The first OnEnable
	/// runs before Start while the flag is still false, so the sequence starts once. Later
	/// re-enables replay it from here.
	/// </summary>
	public void OnEnable()
	{
		effectUtil = gameObject.GetComponent<UIEffectUtil>();
		
		if(effectUtil == null)
		{
			effectUtil = gameObject.AddComponent<UIEffectUtil>();
		}
		
		if(executeStartMethod)
			StartScreen();
	}
	
	public bool executeStartMethod = false;
	public void Start()
	{
		if(executeStartMethod) return; 
		
		StartScreen();
		executeStartMethod = true;
	}

	public void SetInfo(OpponentInfo opponent, OpponentInfo finalBoss, Texture sceneBackground, string sceneName, string sceneTag)
	{
		// Key uses the character id padded to three digits, e.g. id 7 gives
		// "FightBossWinDesc_007".
		text = MyLocalization.Localize("FightBossWinDesc_" + opponent.characterId.ToString("000"));
		
		final = (opponent.characterId == finalBoss.characterId);
		
		if (opponent != null)
		{
			// Arena number is padded to two digits, e.g. arena 3 ends the name in "03".
			sceneSprite.spriteName = "fight_selection_left_icon_arena" + opponent.fightArena.ToString("00");
		}
		
		sceneNameLabel.text = sceneName;
		sceneTagLabel.text = sceneTag;
		background.mainTexture = sceneBackground;
		
		PlayerDataMgr.Instance.SetIconToSprite(finalBossIcon, finalBoss.ownerIcon);
		finalBossName.text = finalBoss.ownerName;
		
		PlayerDataMgr.Instance.SetIconToSprite(bossIcon, opponent.ownerIcon);
		bossName.text = opponent.ownerName;
		
		Init();
	}
	
	public void Init()
	{
		m_inFinished = false;
		m_outFinished = false;
		
		sceneTag.transform.localPosition = sceneTagDisappearPosition.localPosition;
		finalBossHead.transform.localPosition = finalBossDisappearPosition.localPosition;
		
		talkLabe2.enabled = false;
		talkLabel.enabled = false;
		
		// Only one label is visible at a time; the final boss uses talkLabe2, and later steps work
		// on talkLabe alone.
		talkLabe = final ? talkLabe2 : talkLabel;
		talkLabe.enabled = true;
		talkLabe.text = text;
		talkLabe.alpha = 0;
		
		talkBox.alpha = 0;
		// The talk box starts at unit width and depth with talkBoxscaleTarget_1's height; the
		// scale tween in ShowTalkBox grows it from here.
		talkBox.transform.localScale = new Vector3(1, talkBoxscaleTarget_1.y, 1);
		
		talkBoxPanel.alpha = 1;
		
		miniBoss.transform.localPosition = miniBossDisAppearPosition.localPosition;
		
		// A TweenPosition left over from an earlier run could keep moving the panel after the
		// reset. DestroyImmediate removes it before the position is set on the next line.
		TweenPosition tp = mainBlackBackground.gameObject.GetComponent<TweenPosition>();
		if(tp != null)
		{
			DestroyImmediate(tp);
		}
		
		// Parks the black panel 2500 units to the right, the same point its exit tween returns it
		// to.
		mainBlackBackground.gameObject.transform.localPosition = Vector3.right * 2500;
	}
	
	void StartScreen()
	{
		Invoke("ShowBackground", 0.1f);
	}
	
	void ShowBackground()
	{
		effectUtil.DoShowUp(background.gameObject, backgroundTagAppear, null, false);
		PlaySound(sceneTagAppear.sound);
		// Refreshes the anchor first so its localPosition matches the current layout before it is
		// used as the move target.
		sceneTagAppearPosition.GetComponent<UIAnchor>().Update();
		UIEffectUtil.DoMoveTo(sceneTag, sceneTagAppear, sceneTagAppearPosition.localPosition, OnSceneTagMoveFinished);
	}
	
	void OnSceneTagMoveFinished(UITweener tween)
	{
		UIEffectUtil.DoMoveTo(mainBlackBackground.gameObject, mainBlackAppear, Vector3.zero, OnBlackMainMoveFinished);
		PlaySound(mainBlackAppear.sound);
	}
	
	void OnBlackMainMoveFinished(UITweener tween)
	{
		UIEffectUtil.DoMoveTo(finalBossHead, finalBossHeadAppear, finalBossAppearPosition.localPosition, OnFinalBossMoveFinished);
		PlaySound(finalBossHeadAppear.sound);
	}
	
	void OnFinalBossMoveFinished(UITweener tween)
	{
		ShowTalkBox();
	}
	
	public void ShowTalkBox()
	{
		effectUtil.DoShowUp(talkBox.gameObject, talkBoxAppear, null, false);
		// The final boss scales to talkBoxscaleTarget_2, others to talkBoxscaleTarget_1;
		// FinishedNow snaps to the same choice.
		UIEffectUtil.DoScaleTo(talkBox.gameObject, talkBoxAppear, final ? talkBoxscaleTarget_2 : talkBoxscaleTarget_1, OnTalkBoxScaleFinished);
		PlaySound(talkBoxAppear.sound);
	}
	
	void OnTalkBoxScaleFinished(UITweener tween)
	{
		effectUtil.DoShowUp(talkLabe.gameObject, talkLabeAppear, null, true);
		ShowMiniBoss();
	}
	
	void ShowMiniBoss()
	{
		// With the final boss there is no mini-boss, so the entry phase ends here without a tween.
		if (final)
		{
			OnMiniBossAppearFinished(null);
			return;
		}
		
		UIEffectUtil.DoMoveTo(miniBoss, miniBossAppear, miniBossAppearPosition.localPosition, OnMiniBossAppearFinished);
		PlaySound(miniBossAppear.sound);
	}
	
	void OnMiniBossAppearFinished(UITweener tween)
	{
		GetOutInvoke();
	}
	
	void GetOutInvoke()
	{
		// Marks the entry phase done before the delay, so FinishedNow during the wait takes its
		// second branch.
		m_inFinished = true;
		Invoke("OutEffect", outDelay);
	}
	
	void OutEffect()
	{
		// Fades the whole talk panel to alpha 0; the exit chain continues from its onFinished.
		TweenAlpha ta = TweenAlpha.Begin(talkBoxPanel.gameObject, talkBoxPanelDisappear.time, 0);
		ta.onFinished = OnMonsterMoveOutFinished;
		PlaySound(talkBoxPanelDisappear.sound);
	}
	
	public void OnMonsterMoveOutFinished(UITweener tween)
	{
		PlaySound(finalBossHeadDisappear.sound);
		UIEffectUtil.DoMoveTo(finalBossHead, finalBossHeadDisappear, finalBossDisappearPosition.localPosition, OnFinalBossMoveOutFinished);
	}
	
	public void OnFinalBossMoveOutFinished(UITweener tween)
	{
		// Mirrors ShowMiniBoss: without a mini-boss, the black panel leaves right after the head.
		if (final)
		{
			OnMainBlackMoveOutFinished(null);
		}
		else
		{
			UIEffectUtil.DoMoveTo(miniBoss, miniBossDisappear, miniBossDisAppearPosition.localPosition, OnMainBlackMoveOutFinished);
		}
	}
	
	void OnMainBlackMoveOutFinished(UITweener tween)
	{
		UIEffectUtil.DoMoveTo(mainBlackBackground.gameObject, mainBlackDisappear, Vector3.right * 2500, OnFnished);
		PlaySound(mainBlackDisappear.sound);
	}
	
	void OnFnished(UITweener tween)
	{
		m_outFinished = true;
		
		// Go to selection or finale
		OpponentInfo opponent = FightMgr.Instance.OpponentInfo;
		
		// The boss-win screen follows only after a won fight against the last boss. Otherwise a
		// skill-point reminder check chooses between the message screen and opponent selection.
		if (opponent.isBoss && FightMgr.Instance.Context.detail.victory && ButtonFightResult.isLastBoss())
		{
			TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.ScreenBossFightWin, false);
		}
		else
		{
			if (ScreenOverView.CheckSkillPointRemind())
				TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.ScreenLoseBossMessage, false);
			else
				TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.OpponentSelection, false);
		}
	}
	
	bool m_inFinished = false;
	bool m_outFinished = false;
	
	/// <summary>
	/// Has no effect once m_outFinished is set.
	/// </summary>
	public void FinishedNow()
	{
		if(!m_inFinished)
		{
			// Disables every child tweener so none of them reaches its completion callback and
			// restarts the chain while end positions are snapped below.
			OnDisable();
			talkLabe.alpha = 1;
			
			mainBlackBackground.transform.localPosition = Vector3.zero;
			
			sceneTag.transform.localPosition = sceneTagAppearPosition.localPosition;
			
			finalBossHead.transform.localPosition = finalBossAppearPosition.localPosition;
			
			talkBox.alpha = 1;
			talkBox.transform.localScale = final ? talkBoxscaleTarget_2 : talkBoxscaleTarget_1;
			
			talkBoxPanel.alpha = 1;
			
			if(!final)
				miniBoss.transform.localPosition = miniBossAppearPosition.localPosition;
			
			GetOutInvoke();
		}
		else if(!m_outFinished)
		{
			// Cancels the pending OutEffect; otherwise it would start the exit tweens after the
			// screen switch.
			if(IsInvoking("OutEffect"))
				CancelInvoke("OutEffect");
			
			OnFnished(null);
		}
	}
	
	void OnDisable()
	{
		UITweener[] tweens = gameObject.GetComponentsInChildren<UITweener>();
		
		if (tweens != null && tweens.Length > 0)
		{
			foreach (UITweener tween in tweens)
			{
				tween.enabled = false;
			}
		}
	}
	
	void PlaySound(AudioClip clip)
	{
		// Stays silent when sound effects are off or the effect config has no clip.
		if (!SoundEffectsSettingState.soundEffectsOn)
		{
			return;
		}
		
		if (clip == null)
		{
			return;
		}
		
		NGUITools.PlaySound(clip);
	}
}
