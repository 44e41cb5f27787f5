/*
 * Drives the locked placeholder that offers the next bag tier. It sizes itself to that tier's row
 * count, shows the crystal price, and dims while earlier tiers are still locked. A click calls
 * UnlockedInventory(), which subscribes to UIScreenBag.onInventorySlotUnlock and asks UIScreenBag
 * to unlock the tier. The result comes back to UnlockedInventory(bool), which unsubscribes, plays
 * an effect and destroys this object half a second later. OnDestroy then asks UIInventoryLockedSet
 * to add the new slots, but only when the destruction came from DestoryGameobject.
 */
using System;
using UnityEngine;

public class UIInventoryLocked : MonoBehaviour
{
	public GameObject unlockedEffect;
	public GameObject bagGameobject;
	public Transform unlockedBagRoot;
	public Transform lockedSlotInfo;
	public Transform selectedSprite;
	public Transform frameSprite;
	public UILabel crystalPrice;
	public UISprite crystalMark;
	public UISprite unlockedMark;
	public UILabel unlockedLabel;
	
	private InventorySlotCfg.InventorySlotPrototype m_slotPrototype;
	
	/// <summary>
	/// Number of row copies of bagGameobject currently under unlockedBagRoot.
	/// </summary>
	private int  RowNumber {
		get {
			return unlockedBagRoot.childCount;
		}
	}
	/// <summary>
	/// Blocks a second unlock request while one is still waiting for its result.
	/// </summary>
	private bool unlocking = false;
	/// <summary>
	/// Set only by DestoryGameobject, so OnDestroy can tell an unlock from any other destruction.
	/// </summary>
	private bool destoryObject = false;
	public float alphaValue = 0.5f;
	private bool canBeUnlocke = false;
	
	public void OnEnable()
	{
		unlocking = false;
		destoryObject = false;
	}
	
	public void Init( InventorySlotCfg.InventorySlotPrototype slotPrototype )
	{
		// The argument is replaced: the shown tier is always the next locked one from the config.
		// When no tier is locked, nothing changes.
		slotPrototype = InventorySlotCfg.Instance.GetNextLockedInventorySlot();
		if ( slotPrototype == null )
		{
			return;
		}
		m_slotPrototype = slotPrototype;
		// Rows must exist first, because the resizing steps below read RowNumber.
		CreatGameobject( slotPrototype.unlockedSlotRows );
		crystalPrice.text = slotPrototype.unlockedCrystals.ToString();
		Rescale();
		ReSetBoxcolliderHight();
		RepositionLockedInfo();
		Check();
	}
	
	private void Check()
	{
		bool can = InventorySlotCfg.Instance.CheckCanbeUnlocked( m_slotPrototype );
		canBeUnlocke = can;
		SetUIAlpha( can );
	}
	
	private void SetUIAlpha( bool unlocked )
	{
		// Fully opaque when the tier can be unlocked, otherwise dimmed to alphaValue (0.5 by
		// default).
		float alpha = unlocked ? 1f : alphaValue;
		
		crystalMark.alpha		= alpha;
		unlockedMark.alpha		= alpha;
		unlockedLabel.alpha	= alpha;
		crystalPrice.alpha		= alpha;
	}
	
	public void UnlockedInventory()
	{
		if ( unlocking )
		{
			return;
		}
		
		if ( !canBeUnlocke )
		{
			MessageBox.Show( Localization.Localize("Bag_UnlockedInventoryMsg" ) );
			return;
		}
		unlocking = true;
		
		// Subscribes before sending the request, so the result is caught even if it is raised
		// during the call.
		UIScreenBag.onInventorySlotUnlock += UnlockedInventory;
		UIScreenBag.Instance.UnlockedInventorySlot( m_slotPrototype );
	}
	
	public void UnlockedInventory( bool success  )
	{
		// Unsubscribes first, so later unlock events no longer reach this object.
		UIScreenBag.onInventorySlotUnlock -= UnlockedInventory;
		unlocking = false;
		
		if ( !success )
		{
			return;
		}
		
		if ( gameObject == null )
		{
			return;
		}

		GameObject obj = UnityEngine.Object.Instantiate( unlockedEffect ) as GameObject;
		Transform ts = obj.transform;
		ts.parent = lockedSlotInfo;
		ts.localPosition = Vector3.zero;
		// The effect is parented to lockedSlotInfo at double scale and is destroyed along with
		// this object.
		ts.localScale = Vector3.one * 2f;
		
		// The delay gives the effect 0.5 seconds to play before the object goes.
		Invoke("DestoryGameobject", 0.5f);
	}
	
	private void DestoryGameobject()
	{
		destoryObject = true;
		UnityEngine.Object.DestroyObject( gameObject );
	}
	
	private void CreatGameobject( int rowNumber )
	{
		int requestRow = rowNumber;
		// Adds or removes row copies until the child count equals rowNumber. Example: with 1 row,
		// a request for 3 adds 2; with 4 rows, a request for 2 removes the last 2.
		if ( RowNumber <= requestRow )
		{
			requestRow -= RowNumber;
			for ( int i = 0; i < requestRow; i++ )
			{
				GameObject createObject = UnityEngine.Object.Instantiate( bagGameobject ) as GameObject;
				createObject.SetActive( true );
				Transform createTransform = createObject.transform;
				createTransform.parent = unlockedBagRoot;
				createTransform.localScale = Vector3.one;
			}
		}
		else
		{
			int bound = unlockedBagRoot.childCount;
			int destoryNumber = RowNumber - requestRow;
			for ( int i = 0; i < destoryNumber; i++ )
			{
				Transform child = unlockedBagRoot.GetChild( bound-1-i );
				// Destroy is deferred, so each child is detached first to make childCount, and
				// with it RowNumber, drop right away for the resizing that follows.
				child.parent = null;
				UnityEngine.Object.DestroyObject( child.gameObject );
			}
		}
		
		GetGrid().Reposition();
	}
	
	private void RepositionLockedInfo()
	{
		UIGrid grid = GetGrid();
		// Example: 3 rows with a cellHeight of 100 give posY = 200, which moves the info to y =
		// -100, centred on the rows.
		int invisableRows = RowNumber - 1;
		float posY = invisableRows * grid.cellHeight;
		Vector3 pos = lockedSlotInfo.localPosition;
		pos.y = -( posY / 2f );
		lockedSlotInfo.localPosition = pos;
	}
	
	private void Rescale()
	{
		UIGrid grid = GetGrid();
		int copy = RowNumber;
		float posY = ( copy - 1 ) * grid.cellHeight;
		Vector3 scale = selectedSprite.localScale;
		// The sprites are 150 high for one row and grow by cellHeight for each extra row.
		scale.y = 150f + posY;
		
		selectedSprite.localScale = scale;
		frameSprite.localScale = scale;
	}
	
	private void ReSetBoxcolliderHight()
	{
		BoxCollider box = transform.GetComponent<BoxCollider>();
		if ( box == null )
		{
			return;
		}
		UIGrid grid = GetGrid();
		int copy = RowNumber;
		float posY = ( copy - 1 ) * grid.cellHeight;

		Vector3 size = box.size;
		// The collider is 130 high for one row plus the extra rows, and its centre moves down by
		// half of the added height.
		size.y = 130f + posY;
		box.size = size;

		Vector3 center = box.center;
		center.y = -( posY / 2f );
		box.center = center;
	}
	
	private UIGrid GetGrid()
	{
		return unlockedBagRoot.GetComponent<UIGrid>();
	}

	void OnDestroy()
	{
		if ( !destoryObject )
		{
			return;
		}
		
		UIInventoryLockedSet.Instance.UnlockedInventorySlot(m_slotPrototype);
	}
}
