/*
 * Keeps a fixed set of named integer counters in a dictionary and rejects unknown names with a
 * warning. StartListen hooks game events so that each block, deflect, dodge, combo or special
 * raises its counter. Entering or leaving a fight zeroes those counters. The three general vars
 * are not reset, and SetData and GetData copy them to and from a protobuf message by position.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class VarPool {

	//constants

	public const string VAR	= "var";

	public const string VAR1 = "var1";

	public const string VAR2 = "var2";
	
	public const string VAR_PERFECT_BLOCK_1F = "var_perfect_block_1f";

	public const string VAR_PERFECT_DEFLECT_1F = "var_perfect_deflect_1f";

	public const string VAR_PERFECT_DODGE_1F = "var_perfect_dodge_1f";

	public const string VAR_BLOCK_1F = "var_block_1f";

	public const string VAR_DEFLECT_1F = "var_deflect_1f";

	public const string VAR_DODGE_1F = "var_dodge_1f";

	public const string VAR_SPECIAL_1F = "var_special_1f";

	public const string VAR_COMBO_1F = "var_combo_1f";

	//private members
	
	private bool m_hasStartListen = false;

	/// <summary>
	/// Keys are added only in Prepare, and Set never adds one, so the eleven constants are the only
	/// valid names.
	/// </summary>
	private Dictionary<string, int> m_pool;


	public VarPool() {
		Prepare();

		m_hasStartListen = false;
	}

	private void Prepare () 
	{
		m_pool = new Dictionary<string, int>(15);
		m_pool.Add(VAR, 0);
		m_pool.Add(VAR1, 0);
		m_pool.Add(VAR2, 0);
		m_pool.Add(VAR_PERFECT_BLOCK_1F, 0);
		m_pool.Add(VAR_PERFECT_DEFLECT_1F, 0);
		m_pool.Add(VAR_PERFECT_DODGE_1F, 0);
		m_pool.Add(VAR_BLOCK_1F, 0);
		m_pool.Add(VAR_DEFLECT_1F, 0);
		m_pool.Add(VAR_DODGE_1F, 0);
		m_pool.Add(VAR_SPECIAL_1F, 0);
		m_pool.Add(VAR_COMBO_1F, 0);
	}

	public bool Contains(string varName) {
		return m_pool.ContainsKey(varName);
	}

	public bool Set(string varName, int value) {
		if (!Contains(varName)) {
			CLog.LogWarning("VarPool.Set() error. No contain varName: " + varName);
			return false;
		}

		m_pool[varName] = value;

		return true;
	}

	public int Get(string varName, int defaultValue = 0) {
		int value = defaultValue;
		// For an unknown name, Get logs a warning and returns defaultValue.
		if (!Contains(varName)) {
			CLog.LogWarning("VarPool.Get() error. No contain varName: " + varName);
			return value;
		}

		value = m_pool[varName];
		
		return value;
	}

	public void Change(string varName, int changedValue) {
		// On an unknown name, Get and then Set each log a warning and nothing changes. For
		// example, a value of 3 with -1 becomes 2. Overflow wraps in C#'s default unchecked
		// context.
		int old_value = Get(varName, 0);
		Set(varName, old_value + changedValue);
	}

	public void Zero(string varName) {
		Set(varName, 0);
	}

	public void Increase(string varName) {
		Change(varName, 1);
	}

	public void Decrease(string varName) {
		Change(varName, -1);
	}

	private void ZeroVarsInOneFight () 
	{
		// VAR, VAR1 and VAR2 are left out, so they survive across fights.
		Zero(VAR_PERFECT_BLOCK_1F);
		Zero(VAR_PERFECT_DEFLECT_1F);
		Zero(VAR_PERFECT_DODGE_1F);
		Zero(VAR_BLOCK_1F);
		Zero(VAR_DEFLECT_1F);
		Zero(VAR_DODGE_1F);
		Zero(VAR_SPECIAL_1F);
		Zero(VAR_COMBO_1F);
	}

	public void StartListen(GameEventMgr eventPool)
	{
		// The flag blocks a second subscription, which would double every increment. Because the
		// flag is not tied to a particular manager, StopListen must be given the same manager that
		// StartListen was given.
		if (m_hasStartListen == true)
			return;
		
		eventPool.OnEnterFight += HandleOnEnterFight;
		eventPool.OnExitFight += HandleOnExitFight;

		eventPool.OnPerfectBlock += HandleOnPerfectBlock;
		eventPool.OnPerfectDeflect += HandleOnPerfectDeflect;
		eventPool.OnPerfectDodge += HandleOnPerfectDodge;

		eventPool.OnBlock += HandleOnBlock;
		eventPool.OnDeflect += HandleOnDeflect;
		eventPool.OnDodge += HandleOnDodge;

		eventPool.OnCombo += HandleOnCombo;
		eventPool.OnSpecial += HandleOnSpecial;
		
		m_hasStartListen = true;
	}
	
	public void StopListen(GameEventMgr eventPool)
	{
		if (m_hasStartListen == false)
			return;
		
		eventPool.OnEnterFight -= HandleOnEnterFight;
		eventPool.OnExitFight -= HandleOnExitFight;
		
		eventPool.OnPerfectBlock -= HandleOnPerfectBlock;
		eventPool.OnPerfectDeflect -= HandleOnPerfectDeflect;
		eventPool.OnPerfectDodge -= HandleOnPerfectDodge;

		eventPool.OnBlock -= HandleOnBlock;
		eventPool.OnDeflect -= HandleOnDeflect;
		eventPool.OnDodge -= HandleOnDodge;
		
		eventPool.OnCombo -= HandleOnCombo;
		eventPool.OnSpecial -= HandleOnSpecial;
		
		m_hasStartListen = false;
	}

	private void HandleOnEnterFight(GameEvent eventType, object args)
	{
		// The counters are zeroed on both entry and exit, so they hold a single fight's tally only
		// during that fight.
		ZeroVarsInOneFight();
	}
	
	private void HandleOnExitFight(GameEvent eventType, object args)
	{
		ZeroVarsInOneFight();
	}

	private void HandleOnBlock(GameEvent eventType, object args) {
		Increase(VAR_BLOCK_1F);
	}
	
	private void HandleOnDeflect(GameEvent eventType, object args) {
		Increase(VAR_DEFLECT_1F);
	}
	
	private void HandleOnDodge(GameEvent eventType, object args) {
		Increase(VAR_DODGE_1F);
	}
	
	private void HandleOnCombo(GameEvent eventType, object args) {
		Increase(VAR_COMBO_1F);
	}

	private void HandleOnSpecial(GameEvent eventType, object args) {
		Increase(VAR_SPECIAL_1F);
	}
	
	private void HandleOnPerfectBlock(GameEvent eventType, object args) {
		Increase(VAR_PERFECT_BLOCK_1F);
	}
	
	private void HandleOnPerfectDeflect(GameEvent eventType, object args) {
		Increase(VAR_PERFECT_DEFLECT_1F);
	}
	
	private void HandleOnPerfectDodge(GameEvent eventType, object args) {
		Increase(VAR_PERFECT_DODGE_1F);
	}


	// Protocol buffer data

	public void SetData(com.belnera.smash.proto.VarPoolData data) {
		// Values are mapped by index to VAR, VAR1 and VAR2. For example, a two-element list sets
		// VAR and VAR1 and leaves VAR2 unchanged. Elements past the third are ignored.
		int len = data.varValues.Count;
		if (len > 0)
		{
			Set(VAR, data.varValues[0]);
		}

		if (len > 1)
		{
			Set(VAR1, data.varValues[1]);
		}

		if (len > 2)
		{
			Set(VAR2, data.varValues[2]);
		}
	}

	public com.belnera.smash.proto.VarPoolData GetData() {
		// The nested collection initializer calls Add on the message's varValues list, writing
		// three values in the same order SetData reads them.
		com.belnera.smash.proto.VarPoolData vpdata = new com.belnera.smash.proto.VarPoolData() {
			varValues = 
			{
				Get(VAR, 0), 
				Get(VAR1, 0),
				Get(VAR2, 0)
			}
		};
		return vpdata;
	}

	public override string ToString() {
		// For example, values of 5, 0 and 2 give "(5,0,2)".
		StringBuilder sb = new StringBuilder();
		sb.Append("(");
		sb.Append(Get(VAR, 0));
		sb.Append(",");
		sb.Append(Get(VAR1, 0));
		sb.Append(",");
		sb.Append(Get(VAR2, 0));
		sb.Append(")");
		return sb.ToString();
	}
}
