/*
 * On click, pops the top menu from UIMenuMgr.
 */
using UnityEngine;

public class UIMenuItemBack : MonoBehaviour {
    void OnClick() {
        UIMenuMgr.Instance.Pop();
    }
}
