using UnityEngine;

/// <summary>
/// The skins of the Aniform in the chamber chosen in the lab (chaos/skin_cfg): a card each, with
/// its price and a SkinButton to buy, equip or show it equipped, and the Aniform in its equipped
/// skin on the preview stage. A skin bought is crafted on screen (ScreenCraftSkin) from the four
/// items it takes, besides its price in crystals.
/// </summary>
public class ScreenSkin : MonoBehaviour
{
	public Transform itemRoot;
	public GameObject itemTemplate;
	public ScreenCraftSkin craftSkin;
	public Rect previewCameraRect;
	public float previewScale = 1.25f;

	private CharacterDataWrapper m_character;

	private void Start()
	{
	}

	private void OnEnable()
	{
		int[] slots = PlayerDataMgr.Instance.slots;
		m_character = PlayerDataMgr.Instance.GetCharacterByCharacterId(slots[CharacterInfoPanel.GetSlotId()]);
		PlayerDataMgr.Instance.onSkinEquiped += OnSkinEquiped;
		PreviewStage.Instance.Show(previewCameraRect, previewScale, GameQualities.LargeModelResolution);
		Refresh();
	}

	private void OnDisable()
	{
		PlayerDataMgr.Instance.onSkinEquiped -= OnSkinEquiped;
		PreviewStage.Instance.Hide();
		CharacterInfoPanel.FromSkinScreen = true;
	}

	private void Refresh()
	{
		PreviewStage.Instance.LoadCharacter(m_character.TypeIndex, m_character.Skin);
		Utility.ClearChildren(itemRoot);
		CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(m_character.TypeIndex);
		foreach (SkinConfig skin in SkinMgr.Instance.GetSkinsByIndex(m_character.TypeIndex))
		{
			GameObject item = Instantiate(itemTemplate) as GameObject;
			item.name = "Skin" + skin.skinIndex.ToString("00");
			item.transform.parent = itemRoot;
			item.transform.localScale = Vector3.one;
			item.transform.Find("Card").GetComponent<UITexture>().mainTexture = ResourceMgr.Load("previews", cfg.GetCard(skin.skinIndex), typeof(Texture)) as Texture;
			item.transform.Find("Price").GetComponent<UILabel>().text = skin.price.ToString();

			SkinButton button = item.GetComponentInChildren<SkinButton>();
			button.Init(m_character.CharacterId);
			SkinButton.State state = SkinButton.State.Buy;
			if (m_character.Skin == skin.skinIndex)
			{
				state = SkinButton.State.Equiped;
			}
			else if (PlayerDataMgr.Instance.HasSkin(m_character.TypeIndex, skin.skinIndex))
			{
				state = SkinButton.State.Equip;
			}
			button.Set(skin.skinIndex, (int)state, CanCraft(skin));
		}
		itemRoot.GetComponent<UIGrid>().Reposition();
	}

	private bool CanCraft(SkinConfig skin)
	{
		if (PlayerDataMgr.Instance.SoftCurrency < skin.price)
		{
			return false;
		}
		int[] items = { skin.item1id, skin.item2id, skin.item3id, skin.item4id };
		foreach (int tid in items)
		{
			InventoryItem item = tid == 0 ? null : PlayerDataMgr.Instance.Inventory.Find(tid);
			if (tid != 0 && (item == null || item.Stack < System.Array.FindAll(items, t => t == tid).Length))
			{
				return false;
			}
		}
		return true;
	}

	private void OnSkinEquiped(int characterIndex, int skin, bool isBuy)
	{
		if (isBuy)
		{
			craftSkin.ShowSkin(characterIndex, skin, itemRoot.position, Refresh);
		}
		else
		{
			Refresh();
		}
	}
}
