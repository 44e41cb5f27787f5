/*
 * Holds a single integer, tid, with no behaviour of its own.
 */
using UnityEngine;

public class SponsorPrizeInfo  {
	public int tid;
}
