/*
 * Counts one fight's defensive outcomes, combos by id and specials by id, then converts them into
 * a FightRecordInfo protocol message. Each Deflect, Block and Dodge call adds to a total, and the
 * Success variants also add to the matching success count. RecordCombo and RecordSpecial keep
 * per-id tallies, and KilledBySpecial latches a flag that ToBuilder applies to the most recently
 * recorded special. ToBuilder reads the counts as they stand at the moment it is called.
 */
using System.Collections.Generic;
using com.belnera.smash.proto;
using System.Xml.Serialization;

public class FightRecord
{
	/// <summary>
	/// Per-special tally; creating one counts the first use, so useCount starts at 1 and
	/// useWhenStun at 0 or 1.
	/// </summary>
	public class SpecialRecord
	{
		public int id;
		public int useCount;
		public bool kill;
		public int useWhenStun;

		public SpecialRecord(int _id, bool _useWhenStun, bool _kill)
		{
			id = _id;
			useCount = 1;
			kill = _kill;
			useWhenStun = _useWhenStun ? 1 : 0;
		}

		/// <summary>
		/// Adds one use. kill is overwritten by the latest call, while useWhenStun accumulates:
		/// created with true, then updated with true and false, it ends with useCount 3 and
		/// useWhenStun 2.
		/// </summary>
		public void UpdateRecord(bool _useWhenStun, bool _kill)
		{
			useCount++;
			kill = _kill;
			useWhenStun += _useWhenStun?1:0;
		}

	}

	public Dictionary<int, int>	combos;
	public Dictionary<int, SpecialRecord> specials;
	/// <summary>
	/// Id from the latest RecordSpecial call; ToBuilder uses it to pick the special that gets the
	/// kill flag.
	/// </summary>
	public int lastSpecialId;

	/// <summary>
	/// Latched: once KilledBySpecial sets it, nothing in this class clears it.
	/// </summary>
	private bool killedBySpecial;
	public int deflectCount;
	public int dodgeCount;
	public int blockCount;
	public int deflectCountSuccess;
	public int dodgeCountSuccess;
	/// <summary>
	/// Total combos across all ids, incremented by RecordCombo alongside the per-id count.
	/// </summary>
	public int comboCount;
	public int blockCountSuccess;

	public FightRecord()
	{
		combos = new Dictionary<int, int>();
		specials = new Dictionary<int, SpecialRecord>();
		deflectCount =0;
		dodgeCount = 0;
		blockCount = 0;
		deflectCountSuccess =0;
		dodgeCountSuccess = 0;
		blockCountSuccess = 0;
		killedBySpecial = false;
	}

		public void DeflectSuccess()
	{
		deflectCount ++;
		deflectCountSuccess ++;
	}
	public void DeflectFail()
	{
		deflectCount ++;
	}

	public void BlockSuccess()
	{
		blockCount ++;
		blockCountSuccess ++;
	}
	public void BlockFail()
	{
		blockCount ++;
	}

	public void DodgeSuccess()
	{
		dodgeCount ++;
		dodgeCountSuccess ++;
	}
	public void DodgeFail()
	{
		dodgeCount ++;
	}

	public void RecordCombo(int comboId)
	{
		if(combos.ContainsKey(comboId))
			combos[comboId] ++;
		else
			combos.Add(comboId, 1);

		comboCount ++;
	}

	public void RecordSpecial(int specialId, bool useWhenStun = false, bool kill = false)
	{
		if (specials.ContainsKey(specialId))
			specials[specialId].UpdateRecord(useWhenStun, kill);
		else
			specials.Add(specialId, new SpecialRecord(specialId, useWhenStun, kill));

		lastSpecialId = specialId;
	}
	/// <summary>
	/// Returns null for an id that was never recorded.
	/// </summary>
	public SpecialRecord GetSpecialRecord(int specialId)
	{
		SpecialRecord record = null;
		specials.TryGetValue(specialId, out record);
		return record;
	}

	public void KilledBySpecial(bool val)
	{
		// A false argument leaves an earlier true in place.
		if(val)
			killedBySpecial = true;
	}

	/// <summary>
	/// Builds a new FightRecordInfo with one combo entry per combo id, one special entry per
	/// special id, and a defend block holding the six defence counters; comboCount is not copied.
	/// </summary>
	public FightRecordInfo ToBuilder()
	{
		FightRecordInfo info = new FightRecordInfo();
		if (combos.Count > 0)
		{
			foreach (int key in combos.Keys)
			{
				FightRecordCombo item = new FightRecordCombo();
				item.id = key;
				item.count = combos[key];
				info.combos.Add(item);
			}
		}
		if (specials.Count > 0)
		{
			foreach (int key in specials.Keys)
			{
				FightRecordSpecial item = new FightRecordSpecial();
				item.id = key;
				SpecialRecord record = GetSpecialRecord(key);
				if (record == null)
					continue;
				item.count = record.useCount;
				// This also writes kill into the stored SpecialRecord, so later reads of that
				// record see kill as true.
				if (killedBySpecial && key == lastSpecialId)
					record.kill = true;
				item.killed = record.kill;
				item.useWhenStun = record.useWhenStun;
				info.specials.Add(item);
			}
		}

		FightRecordDefend defend= new FightRecordDefend();
		defend.deflectCount = deflectCount;
		defend.dodgeCount = dodgeCount;
		defend.blockCount = blockCount;
		defend.deflectCountSuccess = deflectCountSuccess;
		defend.dodgeCountSuccess = dodgeCountSuccess;
		defend.blockCountSuccess = blockCountSuccess;
		info.defend = defend;
		return info;
	}
}
