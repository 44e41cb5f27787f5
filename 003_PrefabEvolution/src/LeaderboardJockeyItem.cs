using UnityEngine;
using com.belnera.smash.proto;

/// <summary>
/// One row of the jockey leaderboard: a friends' entry on the left and a global entry on the
/// right. A side without an entry stays empty. The panels mark the player's own rows afterwards.
/// </summary>
public class LeaderboardJockeyItem : MonoBehaviour
{
    public GameObject leftRoot;
    public UISprite background;
    public UISprite meBackGround;
    public UILabel meIndex;
    public UISprite icon;
    public UILabel rankLabel;
    public UILabel nameLabel;
    public UILabel valueLabel;

    public GameObject rightRoot;
    public UISprite rightBackground;
    public UISprite rightMeBackGround;
    public UILabel rightMeIndex;
    public UISprite rightIcon;
    public UILabel rightRankLabel;
    public UILabel rightNameLabel;
    public UILabel rightValueLabel;

    public void SetJockeyInfo(JockeyLeaderboardDesc friend, JockeyLeaderboardDesc world, int index)
    {
        SetSide(friend, index, leftRoot, meBackGround, meIndex, icon, rankLabel, nameLabel, valueLabel);
        SetSide(world, index, rightRoot, rightMeBackGround, rightMeIndex, rightIcon, rightRankLabel, rightNameLabel, rightValueLabel);
    }

    private static void SetSide(JockeyLeaderboardDesc desc, int index, GameObject root, UISprite meBg, UILabel meLabel,
        UISprite iconSprite, UILabel rank, UILabel jockeyName, UILabel value)
    {
        if (root != null)
        {
            NGUITools.SetActive(root, desc != null);
        }
        // after the root, whose activation activates everything below it
        NGUITools.SetActive(meBg.gameObject, false);
        NGUITools.SetActive(meLabel.gameObject, false);
        if (desc == null)
        {
            return;
        }
        rank.text = (desc.rankSpecified ? desc.rank : index + 1).ToString();
        jockeyName.text = desc.name;
        value.text = desc.value.ToString();
        PlayerDataMgr.Instance.SetIconToSprite(iconSprite, desc.icon);
    }
}
