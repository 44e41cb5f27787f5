/*
 * Builds the scrolling list of friend opponents. OnEnable registers the instance, listens for
 * OpponentMgr changes and friend loads, and starts a poll that repeats every requestDelay seconds.
 * The poll stops once the loading slider, driven through SetFriendListSliderValue, reaches 1.
 * Friends are then loaded into OpponentMgr, whose change event rebuilds one item per opponent and
 * may select the friend named in the static broadcast message. OnDisable stops the poll, destroys
 * the items and restores the loading UI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class FriendList : MonoBehaviour
{
		public GameObject itemTemplate;
		public GameObject itemRoot;
		public UIWidget bgWidget;
		public UISlider friendLoadingSlider;
		private UIDraggablePanel draggablePanel;
		/// <summary>
		/// Broadcast message whose friend WaitLocate selects; it is cleared only after a match is
		/// found.
		/// </summary>
		public	static BroadCastMgr.BroadCastMessage m_msg;
		public SocialNetworkHint socialNetworkHint;
		public	static bool s_isInited = false;
		public bool asc = true;
		public GameObject socialRefreshButton;
		public float requestDelay = 1f;
		public GameObject scrollBar;
		public UINavigableSection section;
		private static FriendList s_instance=null;
		private void Awake()
		{
			draggablePanel = GetComponent<UIDraggablePanel>();
			s_isInited = true;
		}
		public static FriendList Instance{
			get{
				return s_instance;
			}
		}
		
		private void OnEnable()
		{
				s_instance=this;
				OpponentMgr.Instance.opponentsChanged += OnOpponentsChanged;
				SocialNetworkClient.onFriendLoaded += StartLoadFriends;
				StartLoadFriends();
		}
		private void OnDisable()
		{
				OpponentMgr.Instance.opponentsChanged -= OnOpponentsChanged;
				SocialNetworkClient.onFriendLoaded -= StartLoadFriends;
				if (IsInvoking("DelayedRequestCharacterList"))
						CancelInvoke("DelayedRequestCharacterList");
				Clear();
				ResetSocialUI();
		}
		private void DelayedRequestCharacterList (){
				// The comparison is exact: the poll finishes only when the slider value is exactly
				// 1.
				if (friendLoadingSlider.sliderValue == 1) {
						// The refresh button is shown only for a social login that has not
						// expired.
						if (LoginMgr.Instance.IsSocialLogined () && socialRefreshButton != null) {
								if (SocialNetworkObject.s_socialNetworkExpired) {
										socialRefreshButton.SetActive (false);
								} else {
										socialRefreshButton.SetActive (true);
								}
						}
						OpponentMgr.Instance.LoadFriendListToOpponent ();
						friendLoadingSlider.gameObject.SetActive (false);
						itemRoot.GetComponent<UIGrid>().Reposition();
				if (section != null) {
						section.Refresh (true);
				}
				} else {
						// Cancelling before rescheduling keeps at most one poll pending.
						if (IsInvoking ("DelayedRequestCharacterList"))
								CancelInvoke ("DelayedRequestCharacterList");
						Invoke ("DelayedRequestCharacterList", requestDelay);
				}
		}

		public void SetFriendListSliderValue (float val)
		{
				socialNetworkHint.Hide ();	
				// The slider is reactivated for any value other than 1; a val of 0.425 shows
				// "Loading", two line breaks and "42.50%".
				if (!friendLoadingSlider.gameObject.activeSelf && val != 1f)
						friendLoadingSlider.gameObject.SetActive (true);
				friendLoadingSlider.sliderValue = val;
				friendLoadingSlider.transform.FindChild ("SliderLabel").GetComponent<UILabel> ().text = 
										"Loading\n\n" + string.Format ("{0:F2}", val * 100) + "%";

		}
		string ColorToHexStr (Color color)
		{
				// Channels are truncated, so 0.5 * 255 = 127.5 becomes 127 and gray (0.5,0.5,0.5)
				// gives "[7F7F7F]".
				return string.Format ("[{0:X2}{1:X2}{2:X2}]", (int)(color.r * 255f), (int)(color.g * 255f), (int)(color.b * 255f));
		}
	
		private void OnOpponentsChanged (OpponentMgr.OpponentType type)
		{
				// Player-type changes only empty the list; other types rebuild it and try to
				// locate the broadcast friend.
				if (type == OpponentMgr.OpponentType.Player) {
						Clear ();
						return;
				}
				Rebuild ();
				LocateFriend ();
		}
		public void Sort ()
		{
				Rebuild ();
		}

		public void BroadCastMessageInfo ()
		{
				Transform hintLabel = transform.FindChild ("HintLabel");
				// With a live social login the hint becomes the no-friend text; otherwise the
				// social hint is shown and the label keeps its current key.
				if (LoginMgr.Instance.IsSocialLogined () && !SocialNetworkObject.s_socialNetworkExpired) {
						hintLabel.GetComponent<UILocalize> ().key = "FriendList_Hint_NoFriend";
						socialNetworkHint.Hide ();
				} else {
						socialNetworkHint.Show ();
				}
				hintLabel.GetComponent<UILocalize> ().Localize ();
				hintLabel.gameObject.SetActive (true);
				// The top switch buttons are hidden only on the opponent selection screen.
				if (SwitchButtonMgr.Instance != null && 
						TUIScreenMgr.Instance.GetCurrentScreen () == UIObjects.UIScreen.OpponentSelection)
						SwitchButtonMgr.Instance.HideTop ();
		}

		public void HasFriendsHint ()
		{
				transform.FindChild ("HintLabel").gameObject.SetActive (false);
				socialNetworkHint.Hide ();
				if (SwitchButtonMgr.Instance != null)
						SwitchButtonMgr.Instance.ShowTop ();
		}

		public void Rebuild ()
		{
				Clear ();
				OpponentInfo[] opponents = SortItems (OpponentMgr.Instance.opponents);
				int len = opponents.Length;
				for (int i = 0; i < len; ++i) {
						CreateItem (i, opponents [i], false);
				}
				
				// The scroll bar appears once there are more than five items; only ResetSocialUI
				// hides it again.
				if (len > 5) {
						scrollBar.SetActive (true);
				}
				
				itemRoot.GetComponent<UIGrid>().Reposition();
				if (len > 0) {
						// Refreshes the parent's navigable section, not the section field.
						transform.parent.GetComponent<UINavigableSection>().Refresh (true);
				}
		}
	
		private void LocateFriend ()
		{
				// locates the friend named in the broadcast message
				if (m_msg != null)
						Invoke ("WaitLocate", 1f);
		}

		private void WaitLocate ()
		{
				string name = InitMonsterObject.FormatToName (m_msg.FriendInfo.characterName);
				Transform itemTrans = null;
				// The search starts at child 1, skipping the first child.
				for (int i = 1; i < itemRoot.transform.childCount; i++) {
						UILabel label = itemRoot.transform.GetChild (i).transform.Find ("Monster/Name").GetComponent<UILabel> ();
						// Before the comparison with the formatted name, line breaks in the label
						// become spaces in English and are removed in other languages.
						if (label.text.Replace ("\n", Localization.instance.currentLanguage == "English" ? " " : string.Empty)
								== name) {
								itemTrans = itemRoot.transform.GetChild (i);
								break;
						}
				}
				// Without a match m_msg stays set, so the next locate tries again.
				if (itemTrans == null)
						return;
				FriendlistItem item = itemTrans.GetComponent<FriendlistItem> ();

				OpponentMgr.Instance.selectedOpponentIndex = item.opponentIndex;

				m_msg = null;
		}

		private void Clear ()
		{
				Transform trans = itemRoot.transform;
				int childCount = trans.childCount;
				// The loop runs backward because DestroyImmediate removes the child at once and
				// would shift later indices; the refresh button child is kept.
				for (int i = childCount - 1; 0 <= i; --i) {
						if (trans.GetChild (i).gameObject.name != "0_refreshButton")
								DestroyImmediate (trans.GetChild (i).gameObject);
				}
		}
	
		private void ResetSocialUI ()
		{
				socialNetworkHint.Hide ();	
				transform.FindChild ("HintLabel").gameObject.SetActive (false);
				friendLoadingSlider.gameObject.SetActive (true);
				
				if (socialRefreshButton != null) {
						socialRefreshButton.SetActive (false);
						// The scroll bar is hidden here only when a refresh button is assigned.
						scrollBar.SetActive (false);
				}
		}
	
		private GameObject CreateItem (int index, OpponentInfo opponent, bool selected)
		{
				Transform parent = itemRoot.transform;

				GameObject item = Instantiate (itemTemplate) as GameObject;
				if (item == null)
						return null;
				// Index 7 gives "FriendList_007".
				item.name = "FriendList_" + index.ToString("000");
				Transform trans = item.transform;
				// Assigning transform.parent keeps the world transform, so the template's local
				// scale is reapplied afterwards; position is zeroed for the grid to lay out.
				Vector3 scale = trans.localScale;
				trans.parent = parent;
				trans.localScale = scale;
				trans.localPosition = Vector3.zero;
				
				// Stores the opponent's own index, not its list position, for selection.
				item.GetComponent<FriendlistItem>().opponentIndex = opponent.index;

				UICheckbox checkbox = item.GetComponent<UICheckbox>();
				// All items share the list root as their radio group, so only one checkbox is
				// checked at a time.
				checkbox.radioButtonRoot = parent;
				checkbox.startsChecked = false;
				checkbox.optionCanBeNone = false;
				
				UpdateItem (item, opponent);
				
				item.GetComponent<UIDragPanelContents>().draggablePanel = draggablePanel;
				return item;
		}
	
		private void UpdateItem (GameObject item, OpponentInfo opponent)
		{
				Transform trans = item.transform;
				string format = Localization.Localize("LeaderBoard_NameFormat");
				
				trans.Find ("Monster/Name").GetComponent<UILabel>().text = string.Format(format, opponent.monster.firstName, opponent.monster.lastName);
				UISprite iconSprite = trans.Find("Monster/Icon").GetComponent<UISprite>();
				UIUtil.SetSprite(iconSprite, opponent.monster.icon, 
					MonsterMgr.Instance.GetCfg(opponent.monster.typeIndex).DefaultIcon);
				trans.Find("LabelLevel").GetComponent<UILabel>().text = opponent.monster.level.ToString();
				trans.Find ("Friends/Name").GetComponent<UILabel>().text = opponent.ownerName;
				PlayerDataMgr.Instance.SetIconToSprite (trans.Find("Friends/Icon").GetComponent<UISprite> (), opponent.ownerIcon);
				trans.Find("Score").GetComponent<UILabel>().text = "" + opponent.score;
				// A winRate of 0.625 shows as "62.50%".
				trans.Find ("LabelWinRate").GetComponent<UILabel> ().text = (opponent.monster.winRate * 100).ToString ("0.00") + "%";
				// The hover photo is set only for social opponents, from a local texture keyed by
				// ownerId plus "_player"; other rows keep the template's IconHover state.
				if (opponent.socialOpenId != null && opponent.socialOpenId != string.Empty) {
						Texture2D texture = SocialNetworkClient.Instance.GetLocalTexture (opponent.ownerId + "_player");
						if (texture != null) {
								trans.Find ("Friends/IconHover").gameObject.SetActive (true);
								trans.Find ("Friends/IconHover").GetComponent<UITexture> ().mainTexture = texture;
						} else {
								trans.Find ("Friends/IconHover").gameObject.SetActive (false);
							}
				}
	}
	
		private OpponentInfo[] SortItems (List<OpponentInfo> opponents)
		{
				// Keeps OpponentMgr's list order.
				return opponents.ToArray ();
		}

		/// <summary>
		/// Also serves as the onFriendLoaded handler: restarts the poll after requestDelay.
		/// </summary>
		private void StartLoadFriends ()
		{
				if (IsInvoking ("DelayedRequestCharacterList"))
						CancelInvoke ("DelayedRequestCharacterList");
				Invoke ("DelayedRequestCharacterList", requestDelay);
		}
}
