/*
 * The refresh button at the head of the friend list. While it is shown the list has loaded once,
 * so a reload runs without the loading slider (isShow). Pressing it reloads the friend lists and
 * hides the opponent panel beside the list (Right) until a friend is picked again.
 */
using UnityEngine;

public class SocialNetworkRefresh : MonoBehaviour
{
    public GameObject right;

    public static GameObject Right;
    public static bool isShow = false;

    void Awake()
    {
        Right = right;
    }

    void OnEnable()
    {
        isShow = true;
    }

    void OnDisable()
    {
        isShow = false;
    }

    void OnClick()
    {
        if (Right != null)
        {
            Right.SetActive(false);
        }
        LoginMgr.Instance.GetFriendLists(true);
    }
}
