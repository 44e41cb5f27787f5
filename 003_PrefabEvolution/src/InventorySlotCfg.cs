/*
 * Loads the bag slot unlock table from the inventory_slot_cfg CSV into a static dictionary keyed
 * by lockedId. It then works out which tiers the player has unlocked by testing bits of
 * PlayerDataMgr.Instance.BagSlotFlag: bit n set means the tier whose lockedId is n is unlocked.
 * The lazy singleton loads the table in its constructor, and each query reloads it while the
 * dictionary is still null or empty. Tier counts turn into slot counts at SLOT_PER_ROW slots per
 * row.
 */
using FileHelpers;
using UnityEngine;
using System.Collections.Generic;

public class InventorySlotCfg {

	private static string INVENTORY_SLOT_CONFIG_FILE_NAME = "inventory_slot_cfg";
	
	/// <summary>
	/// Shared by all instances. LoadFile returns it unchanged once it holds any entries.
	/// </summary>
	private static Dictionary<int,InventorySlotPrototype> inventorySlotConfigDic = null;
	
	public static int SLOT_PER_ROW = 5;
	
	public static InventorySlotCfg Instance {
		get {
			if ( m_instance == null )
			{
				m_instance = new InventorySlotCfg ();
			}
			return m_instance;
		}
	}
	
	private static InventorySlotCfg m_instance = null;
	
	public InventorySlotCfg ()
	{
		LoadFile();
	}

	/// <summary>
	/// The id is matched against lockedId, which is the dictionary key. An unknown id returns null.
	/// </summary>
	public InventorySlotPrototype GetPrototypeByLevel( int id )
	{
		if ( inventorySlotConfigDic == null || inventorySlotConfigDic.Count == 0 )
		{
			LoadFile();
		}
		
		if ( inventorySlotConfigDic.ContainsKey( id ) )
		{
			return inventorySlotConfigDic[id];
		}
		
		return null;
	}
	
	public static Dictionary<int,InventorySlotPrototype> LoadFile()
	{
		
		if ( inventorySlotConfigDic != null && inventorySlotConfigDic.Count != 0 )
		{
			return inventorySlotConfigDic;
		}
		
		TextAsset csvFile = ResourceMgr.Load( "chaos", INVENTORY_SLOT_CONFIG_FILE_NAME, typeof( TextAsset ) ) as TextAsset;
		
		if ( csvFile == null ) return null;

		FileHelperEngine engine = new FileHelperEngine (typeof(InventorySlotPrototype));

		InventorySlotPrototype []entries =  engine.ReadString (csvFile.text) as InventorySlotPrototype[];

		inventorySlotConfigDic = new Dictionary<int, InventorySlotPrototype>();

		foreach ( InventorySlotPrototype entry in entries )
		{
			// When two CSV rows share a lockedId, the first row wins and later ones are dropped.
			if ( inventorySlotConfigDic.ContainsKey( entry.lockedId ) )
			{
				continue;
			}
			inventorySlotConfigDic.Add( entry.lockedId, entry );
		}
		
		return inventorySlotConfigDic;
	}
	
	public int GetUnlockedSlotCount()
	{
		List<InventorySlotPrototype> unLockedSlot = GetUnLockedInventorySlot();
		
		int slotCount = 0;
		foreach ( InventorySlotPrototype slotProtype in unLockedSlot )
		{
			// Example: unlocked tiers with 2 rows and 1 row give (2 + 1) * 5 = 15 slots.
			slotCount += slotProtype.unlockedSlotRows*SLOT_PER_ROW;
		}
		
		return slotCount;
	}
	
	/// <summary>
	/// Counts locked tier entries, not the rows inside them.
	/// </summary>
	public int GetlockedSlotRowsCount()
	{
		return GetLockedInventorySlot().Count;
	}
	
	public List<InventorySlotPrototype> GetUnLockedInventorySlot()
	{
		return GetInventorySlot( true );
	}
	
	public List<InventorySlotPrototype> GetLockedInventorySlot()
	{
		return GetInventorySlot( false );
	}
	
	public InventorySlotPrototype GetNextLockedInventorySlot()
	{
		List<InventorySlotPrototype> unLockedSlot = GetLockedInventorySlot();
		
		if ( unLockedSlot.Count == 0 )
		{
			return null;
		}
		
		// Returns the first locked tier in the dictionary's enumeration order, which is not
		// necessarily the one with the smallest lockedId.
		return unLockedSlot[0];
	}

	public List<InventorySlotPrototype> GetInventorySlot( bool unlocked )
	{
		if ( inventorySlotConfigDic == null || inventorySlotConfigDic.Count == 0 )
		{
			LoadFile();
		}
		
		int flag = PlayerDataMgr.Instance.BagSlotFlag;
		
		List<InventorySlotPrototype> unlockedSlot = new List<InventorySlotPrototype>();
		
		foreach ( KeyValuePair<int,InventorySlotPrototype> slot in inventorySlotConfigDic )
		{
			// Example: flag 6 (binary 110) with keys 1, 2 and 3 marks keys 1 and 2 unlocked (bits
			// 2 and 4 set) and key 3 locked (bit 8 clear). The two tests are exclusive, so each
			// tier lands in at most one list.
			if ( ( flag & (1 << slot.Key) ) > 0 && unlocked )
			{
				unlockedSlot.Add( slot.Value );
			}
			
			if ( ( flag & (1 << slot.Key) ) <= 0 && !unlocked )
			{
				unlockedSlot.Add( slot.Value );
			}
		}
		
		return unlockedSlot;
	}
	
	/// <summary>
	/// A tier can be unlocked only when every other tier with a smaller lockedId is already
	/// unlocked. Example: for lockedId 3, a locked tier 2 gives false.
	/// </summary>
	public bool CheckCanbeUnlocked( InventorySlotPrototype prototype )
	{
		if ( inventorySlotConfigDic == null || inventorySlotConfigDic.Count == 0 )
		{
			LoadFile();
		}
		
		int flag = PlayerDataMgr.Instance.BagSlotFlag;
		
		foreach ( KeyValuePair<int,InventorySlotPrototype> slot in inventorySlotConfigDic )
		{
			
			if ( prototype.lockedId ==  slot.Value.lockedId )
			{
				continue;
			}
			
			if ( ( flag & (1 << slot.Key) ) <= 0 && prototype.lockedId > slot.Value.lockedId  )
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// FileHelpers reads comma-separated lines, skips blank lines and the header line, and fills
	/// the fields in declaration order.
	/// </summary>
	[DelimitedRecord(",")]
	[IgnoreEmptyLines]
	[IgnoreFirst]
	
	public class InventorySlotPrototype
	{
		/// <summary>
		/// Both the dictionary key and the bit index tested in BagSlotFlag.
		/// </summary>
		public int lockedId;
		/// <summary>
		/// Rows this tier adds; each row holds SLOT_PER_ROW slots.
		/// </summary>
		public int unlockedSlotRows;
		public int unlockedCrystals;
	}	
}
