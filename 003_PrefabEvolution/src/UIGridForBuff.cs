/*
 * Lays out its children, sorted by name, as a grid. The layout runs in Start, in edit mode too.
 * The arrangement picks a left-to-right or right-to-left grid, rows centred on the parent, a
 * two-row staggered honeycomb, or an inventory grid that changes to one item per row. Reposition
 * visits the children in order and advances a column x and row y after each one; honeycomb derives
 * its position from the child index instead.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class UIGridForBuff : MonoBehaviour {
	//新增honeycomb自动排序
	public enum Arrangement
	{
		ToRight,
		ToLeft,
		TwoSide,
		honeycomb,
		Inventory,
	}	
	
	public Arrangement arrangement;		
    public int maxPerLine;    
    public float cellWidth = 200f;
	public float cellWidth2 = 50f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
	public bool sorted;
	/// <summary>
	/// -1 disables the single-item rows of the Inventory arrangement.
	/// </summary>
	public int singleStartRow = -1;
	public string parentName;

	// Use this for initialization
	void Start () {	
        Reposition();
	}	
	
	public static int SortByName (Transform a, Transform b) { return string.Compare(a.name, b.name); }

	public void Reposition ()
	{		
        int maxPerLine1 = maxPerLine;
        Transform t = transform;
		int x = 0;
		int y = 0;
        List<Transform> children = new List<Transform>();
		
        for (int i = 0; i < t.childCount; i++)
        {
			Transform child = t.GetChild(i);

            if ((bool)child)
            {
                // With hideInactive off, inactive children are laid out as well.
                if (!hideInactive || NGUITools.GetActive(child.gameObject))
                {
                    children.Add(child);
                }
            }
        }
		
		children.Sort(SortByName);

        int maxCount = children.Count;


        for(int i= 0, imax = children.Count; i < imax; ++i)
        {
            Transform child = children[i];

            if (!NGUITools.GetActive(child.gameObject) && hideInactive) continue;
            float depth = child.localPosition.z;
            if(arrangement == Arrangement.ToRight || arrangement == Arrangement.Inventory)
            {
			    child.localPosition = new Vector3(cellWidth * x, -cellHeight * y, depth);
            }
            else if(arrangement == Arrangement.ToLeft)
            {
                child.localPosition = new Vector3(-cellWidth * x, -cellHeight * y, depth);
            }		
            else if(arrangement == Arrangement.TwoSide)
            {
                float width;
                // The centring width comes from the full row size, or from the children still left
                // when fewer than a full row remain. With maxPerLine 4 and 6 children, row one
                // sits at -1.5, -0.5, 0.5 and 1.5 cell widths, and row two at -0.5 and 0.5.
                if (maxPerLine1 <= maxCount)
                {
                    width = ((maxPerLine1 - 1.0f) / 2 - x) * cellWidth;
                }
                else
                {
                    width = ((maxCount - 1.0f) / 2 - x) * cellWidth;
                }
                child.localPosition = new Vector3(-width, -cellHeight * y, depth);
            }
            
            else if(arrangement == Arrangement.honeycomb)//排序实现
            {

                // Fewer children than maxPerLine gives one row spaced by cellWidth2. Otherwise
                // each block of maxPerLine splits into an upper row of (maxPerLine+1)/2 cells and
                // a lower row shifted half a cell, with rows half a cellHeight apart. With
                // maxPerLine 5, indices 0–2 sit at 0, 1 and 2 cell widths, and 3–4 at 0.5 and 1.5
                // one half-row lower. maxPerLine must be positive once the branch reaches the
                // modulo.
                if (imax < maxPerLine1)
                {
                    child.localPosition = new Vector3(cellWidth2*i, 0, depth);
                }
                else
                {
                    int h = i % maxPerLine1;
                    int n = (i / maxPerLine1) * 2;
                    int m = 0;
                    
                    if (h >= (maxPerLine1 + 1) / 2)
                    {
                        m = 1;
                    }

                    y = n + m;
                    float width;
                    float height;

                    height = 0.5f * cellHeight * y;

                    if (h <= (maxPerLine1 - 1) / 2)
                    {
                        width = h * cellWidth;
                    }
                    else
                    {
                        width = (0.5f + h - (maxPerLine1 - 1) / 2 - 1) * cellWidth;
                    }
                    child.localPosition = new Vector3(width, -height, depth);
                }
            }

            if (arrangement == Arrangement.honeycomb)
            {
                continue; 
            }



            // A maxPerLine of 0 never wraps, so all children share one row.
            if (++x >= maxPerLine1 && maxPerLine1 > 0)
            {
                x = 0;
                // Once a full row ends at or past singleStartRow, Inventory switches to one item
                // per row. The next row then starts after as many rows as the child named
                // parentName under the item just placed has children, or one row if that child is
                // missing.
                if (arrangement == Arrangement.Inventory && singleStartRow != -1 && y >= singleStartRow)
                {
                    maxPerLine1 = 1;
                    int extra = 1;
                    Transform tmp = child.FindChild(parentName);
                    if (tmp != null)
                    {
                        extra = tmp.childCount;
                    }

                    y += extra;
                }
                else
                {
                    y++;
                }
                // maxCount tracks the children still unplaced; only the TwoSide centring reads it.
                maxCount = maxCount - maxPerLine1;
            }
        }
    }
    
}
