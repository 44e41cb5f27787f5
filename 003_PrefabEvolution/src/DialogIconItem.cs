/*
 * One cell of the icon grid. A click shows its focus mark, clears its "new" badge once and stores
 * that in the pool, then asks the pool to select its id. The pool's selection event makes every
 * other subscribed cell hide its mark. Set fills in the id, lock state, sprite and badge.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class DialogIconItem : MonoBehaviour {
	public UISprite icon;
	public UISprite newSprite;
	private bool locked;
	public int iconId;
	
	public GameObject focuseMark;
	
	void Awake () {
		// DialogIconPool.Instance must already be assigned when this cell awakes; the handler is
		// removed again in OnDestroy.
		DialogIconPool.Instance.onIconSelectedChanged += OnIconSelectedChanged;
	}
	
	void OnDestroy() {
		DialogIconPool.Instance.onIconSelectedChanged -= OnIconSelectedChanged;
	}
	
	void OnIconSelectedChanged(int from, int to) {
		if (to == iconId) {
			return;
		}
		OnFocus(false);
	}
	
	void OnClick() {
		OnFocus(true);
	}
	
	void OnFocus(bool focuse) {
		focuseMark.SetActive(focuse);
		if (focuse) {
			SetCurrentIconId();
		}
	}
	
	void SetCurrentIconId() {
		// Only visible badges on unlocked cells are cleared; the saved bit keeps the badge hidden
		// the next time Set runs.
		if (newSprite.gameObject.activeSelf && !locked) {
			DialogIconPool.Instance.SaveIconReminderTag(iconId);
			newSprite.gameObject.SetActive(false);
		}
		DialogIconPool.Instance.SelectIcon(iconId);
	}
	
	public void Set(int id, bool locked) {
		this.locked = locked;
		iconId = id;
		
		BoxCollider c = gameObject.GetComponent<BoxCollider>();
		if (c != null) {
			// Locked cells lose their collider, so they cannot be clicked, and are drawn at half
			// alpha.
			c.enabled = locked ? false : true;
		}
		
		string iconName = PlayerDataMgr.Instance.GetUserIcon(id);
		icon.spriteName = iconName;
		UIUtil.SetSprite(icon, iconName, "player_icon_000");
		icon.alpha = locked ? 0.5f : 1f;
		
		// Locked cells never show the badge, whatever the stored flags say.
		bool showNewLabel = !locked && DialogIconPool.Instance.ShowNewLabel(iconId);
		newSprite.gameObject.SetActive(showNewLabel);
	}
}
