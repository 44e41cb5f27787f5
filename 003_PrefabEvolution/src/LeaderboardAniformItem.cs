using UnityEngine;
using com.belnera.smash.proto;

/// <summary>
/// One row of the aniform leaderboard: a friends' entry on the left and a global entry on the
/// right, each with the aniform and its owner's icon. A side without an entry stays empty. The
/// panels mark the player's own rows afterwards.
/// </summary>
public class LeaderboardAniformItem : MonoBehaviour
{
    public GameObject leftRoot;
    public UISprite background;
    public UISprite meBackGround;
    public UILabel meIndex;
    public UISprite userIcon;
    public UISprite aniformIcon;
    public UILabel rankLabel;
    public UILabel nameLabel;
    public UILabel valueLabel;

    public GameObject rightRoot;
    public UISprite rightBackground;
    public UISprite rightMeBackGround;
    public UILabel rightMeIndex;
    public UISprite rightUserIcon;
    public UISprite rightAniformIcon;
    public UILabel rightRankLabel;
    public UILabel rightNameLabel;
    public UILabel rightValueLabel;

    public void SetJockeyInfo(AniformLeaderboardDesc friend, AniformLeaderboardDesc world, int index)
    {
        SetSide(friend, index, leftRoot, meBackGround, meIndex, userIcon, aniformIcon, rankLabel, nameLabel, valueLabel);
        SetSide(world, index, rightRoot, rightMeBackGround, rightMeIndex, rightUserIcon, rightAniformIcon, rightRankLabel, rightNameLabel, rightValueLabel);
    }

    private static void SetSide(AniformLeaderboardDesc desc, int index, GameObject root, UISprite meBg, UILabel meLabel,
        UISprite ownerIcon, UISprite monsterIcon, UILabel rank, UILabel aniformName, UILabel value)
    {
        bool show = desc != null && desc.characterDesc != null;
        if (root != null)
        {
            NGUITools.SetActive(root, show);
        }
        // after the root, whose activation activates everything below it
        NGUITools.SetActive(meBg.gameObject, false);
        NGUITools.SetActive(meLabel.gameObject, false);
        if (!show)
        {
            return;
        }
        CharacterDesc character = desc.characterDesc;
        rank.text = (desc.rankSpecified ? desc.rank : index + 1).ToString();
        aniformName.text = InitMonsterObject.FormatToName(character.name);
        value.text = desc.value.ToString();
        PlayerDataMgr.Instance.SetIconToSprite(ownerIcon, character.icon);
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(character.index);
        if (cfg != null)
        {
            UIUtil.SetSprite(monsterIcon, cfg.GetIcon(character.skinSpecified ? character.skin : 1));
        }
    }
}
