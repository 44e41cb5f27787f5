/*
 * A ScriptableObject asset of id-string pairs; FindString scans them in order and returns the
 * first matching string, or null.
 */
using System;
using UnityEngine;

public class IntStringFile : ScriptableObject {

	[Serializable]
	public class Item {
		public int id;
		public string str;
	}

	public Item[] items;

	public string FindString(int id)
	{
		foreach (Item item in items) {
			if (item.id == id) {
				return item.str;
			}
		}
		return null;
	}
}
