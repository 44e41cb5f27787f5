/*
 * Exercises BitFlags in three phases: it logs flags 0, 30 and 32 on a fresh instance, then after
 * setting each to true, then after clearing them in a different order. The whole set is printed
 * through ToString after the second and third phases.
 */
using UnityEngine;

public class BitFlagsTest : MonoBehaviour {

	BitFlags bitFlags = new BitFlags();
	
	// Use this for initialization
	void Start () {
		bool flag0 = bitFlags.GetFlag(0);
		bool flag30 = bitFlags.GetFlag(30);
		bool flag32 = bitFlags.GetFlag(32);
		
		CLog.Log("flag0 = " + flag0);
		CLog.Log("flag30 = " + flag30);
		CLog.Log("flag32 = " + flag32);
		
		CLog.Log("--------------------------------");
		
		bitFlags.SetFlag(30, true);
		flag30 = bitFlags.GetFlag(30);
		CLog.Log("flag30 = " + flag30);
		
		bitFlags.SetFlag(32, true);
		flag32 = bitFlags.GetFlag(32);
		CLog.Log("flag32 = " + flag32);
		
		bitFlags.SetFlag(0, true);
		flag0 = bitFlags.GetFlag(0);
		CLog.Log("flag0 = " + flag0);
		CLog.Log(bitFlags.ToString());
		
		CLog.Log("--------------------------------");

		// Flag 30 is read again here after 32 and 0 were set too, so the log shows it with the
		// other flags set.
		flag30 = bitFlags.GetFlag(30);
		CLog.Log("flag30 = " + flag30);
		
		bitFlags.SetFlag(32, false);
		flag32 = bitFlags.GetFlag(32);
		CLog.Log("flag32 = " + flag32);
		
		bitFlags.SetFlag(30, false);
		flag30 = bitFlags.GetFlag(30);
		CLog.Log("flag30 = " + flag30);
		
		bitFlags.SetFlag(0, false);
		flag0 = bitFlags.GetFlag(0);
		CLog.Log("flag0 = " + flag0);
		CLog.Log(bitFlags.ToString());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
