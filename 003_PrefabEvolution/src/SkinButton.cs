/*
 * A button for one skin with three states: buy, equip and already equipped. Set chooses the label
 * key, opacity and focus for a state. DoSkinButton sends an equip or buy request to the server, or
 * calls ButtonBuy.CheckIAPEnableValPop when m_enoughMoney is false. Each button listens to
 * onSkinEquiped and greys itself out when its own skin is equipped.
 */
using com.belnera.smash.proto;
using System;
using UnityEngine;

public class SkinButton : MonoBehaviour
{
	public enum State
	{
		Buy,
		Equip,
		Equiped
	}

	public int characterId;

	public int skin;

	public SkinButton.State currentState;

	public UISprite bg;

	public UILocalize label;

	public string keyBuy;

	public string keyEquip;

	public string keyEquiped;

	private bool m_enoughMoney;

	public void Init(int _characterId)
	{
		this.characterId = _characterId;
	}

	/// <summary>
	/// The state is cast straight to State, so callers pass the enum's int value, for example 2 for
	/// Equiped. Alpha and focus are reset to full first, so a button that was equipped becomes
	/// active again.
	/// </summary>
	public void Set(int _skin, int state, bool _enoughMoney)
	{
		this.skin = _skin;
		this.m_enoughMoney = _enoughMoney;
		this.currentState = (SkinButton.State)state;
		this.label.GetComponent<UILabel>().alpha = 1f;
		this.bg.alpha = 1f;
		base.GetComponent<TUIKey>().OnFocus(true);
		if (this.currentState == SkinButton.State.Buy)
		{
			this.label.key = this.keyBuy;
		}
		else if (this.currentState == SkinButton.State.Equip)
		{
			this.label.key = this.keyEquip;
		}
		else if (this.currentState == SkinButton.State.Equiped)
		{
			this.label.key = this.keyEquiped;
			this.label.GetComponent<UILabel>().alpha = 0.6f;
			this.bg.alpha = 0.6f;
			base.GetComponent<TUIKey>().OnFocus(false);
		}
		this.label.Localize();
	}

	private void DoSkinButton()
	{
		if (this.currentState == SkinButton.State.Equiped)
		{
			return;
		}
		if (this.currentState == SkinButton.State.Equip)
		{
			this.SkinEquip();
		}
		else if (this.currentState == SkinButton.State.Buy)
		{
			if (this.m_enoughMoney)
			{
				this.SkinBuy();
			}
			else
			{
				// Buying without enough resources sends no request.
				ButtonBuy.CheckIAPEnableValPop();
			}
		}
	}

	public void SkinEquip()
	{
		GpSkinEquipReq gpSkinEquipReq = new GpSkinEquipReq();
		gpSkinEquipReq.characterId = this.characterId;
		gpSkinEquipReq.skin = this.skin;
		MessageBody messageBody = new MessageBody();
		messageBody.gpSkinEquipReq = gpSkinEquipReq;
		NetworkClient.RequestServer(MessageId.GP_SKIN_EQUIP_REQ, messageBody, BusyIndicator.Mode.Blocked, 1, 15f, false);
	}

	public void SkinBuy()
	{
		GpSkinBuyReq gpSkinBuyReq = new GpSkinBuyReq();
		gpSkinBuyReq.characterId = this.characterId;
		gpSkinBuyReq.skinIndex = this.skin;
		MessageBody messageBody = new MessageBody();
		messageBody.gpSkinBuyReq = gpSkinBuyReq;
		NetworkClient.RequestServer(MessageId.GP_SKIN_BUY_REQ, messageBody, BusyIndicator.Mode.Blocked, 1, 15f, false);
	}

	private void OnEnable()
	{
		PlayerDataMgr.Instance.onSkinEquiped += new Action<int, int, bool>(this.OnSkinEquiped);
	}

	private void OnDisable()
	{
		PlayerDataMgr.Instance.onSkinEquiped -= new Action<int, int, bool>(this.OnSkinEquiped);
	}

	private void OnSkinEquiped(int _characterIndex, int _skin, bool isBuy)
	{
		// Only the skin index is matched; _characterIndex is ignored. Buttons for other skins keep
		// their current state here.
		if (this.skin == _skin)
		{
			this.currentState = SkinButton.State.Equiped;
			this.label.key = this.keyEquiped;
			this.label.Localize();
			this.label.GetComponent<UILabel>().alpha = 0.6f;
			this.bg.alpha = 0.6f;
			base.GetComponent<TUIKey>().OnFocus(false);
		}
	}
}
