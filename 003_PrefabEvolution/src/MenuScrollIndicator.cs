/*
 * Shows or hides an arrow button beside a draggable panel, and scrolls the panel by a fixed step
 * when the button is clicked. Awake picks the vertical or horizontal scroll bar from the direction
 * and subscribes to its changes. Start, and every later change, then recompute whether there is
 * room left to scroll that way. SetEnable switches the collider, button and sprite on or off
 * together.
 */
using UnityEngine;

public class MenuScrollIndicator : MonoBehaviour {
	public enum Direction {
		Up,
		Down,
		Left,
		Right
	}
	
	public Direction direction;
	public UIDraggablePanel panel;
	public float scrollAmount = 35.0f;
	
	private UIImageButton button;
	private UISprite btnSprite;
	private UIScrollBar scrollBar;
	
	void Awake() {
		this.button = this.GetComponent<UIImageButton>();
		this.btnSprite = this.GetComponentInChildren<UISprite>();
		
		// Up and Down follow the vertical bar, Left and Right the horizontal one. A panel without
		// that bar leaves scrollBar null, so the indicator is neither subscribed nor updated.
		if (direction == Direction.Up || direction == Direction.Down) {
			this.scrollBar = this.panel.verticalScrollBar;
		} else {
			this.scrollBar = this.panel.horizontalScrollBar;
		}
		
		if (this.scrollBar != null) {
			this.scrollBar.onChange += this.OnScrollBarChange;
		}
	}
	
	void Start() {
		if (this.scrollBar != null) {
			this.UpdateScrollBar(this.scrollBar);
		}
	}
	
	private void OnScrollBarChange(UIScrollBar sb) {
		this.UpdateScrollBar(sb);
	}
	
	void OnClick() {
		Vector3  movement = Vector3.zero;
		// Up moves the panel by negative y, so a scrollAmount of 35 gives (0, -35, 0).
		// RestrictWithinBounds then pulls the panel back inside its bounds.
		switch(direction) {
		case Direction.Up:
			movement.y = -this.scrollAmount;
			break;
		case Direction.Down:
			movement.y = this.scrollAmount;
			break;
		case Direction.Left:
			movement.x = -this.scrollAmount;
			break;
		case Direction.Right:
			movement.x = this.scrollAmount;
			break;
		}
		
		this.panel.MoveRelative(movement);
		this.panel.RestrictWithinBounds(false);
	}
	
	private void SetEnable(bool enable) {
		this.collider.enabled = enable;
		this.button.enabled = enable;
		this.btnSprite.enabled = enable;
	}
	
	private void UpdateScrollBar(UIScrollBar sb) {
		float scrollValue = sb.scrollValue;
		bool barEnable = false;
		// A bar size of nearly 1 means the content fits, so the button stays off. Otherwise
		// Up/Left need a value above 0 and Down/Right one below 1. For example, value 0 with bar
		// size 0.5 disables Up but enables Down.
		if (sb.barSize < 0.999f) {
			if (direction == Direction.Up || direction == Direction.Left) {
				barEnable = scrollValue > 0.001f;
			} else {
				barEnable = scrollValue < 0.999f;
			}
		}
		
		SetEnable(barEnable);
	}
}
