/*
 * Sub copies listA and removes from the copy every value found in listB, leaving both inputs
 * unchanged.
 */
using System.Collections.Generic;

public class ListUtil 
{
	public	static List<int> Sub(List<int> listA, List<int> listB)
	{
		List<int> index = new List<int>();
		
		index.AddRange (listA);
		
		for (int n=index.Count-1; n>=0; n--) {
			int v = index [n];
			
			if (listB.Contains (v)) {
				index.Remove(v);
			}
		}

		return index;
	}
}
