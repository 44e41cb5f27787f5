/*
 * On click, pushes the menu named targetMenu onto UIMenuMgr; an empty name does nothing.
 */
using UnityEngine;

public class UIMenuItem : MonoBehaviour {

    public string targetMenu;

	void OnClick () {
        if (string.IsNullOrEmpty(targetMenu)) return;
        UIMenuMgr.Instance.Push(targetMenu);
	}
}
