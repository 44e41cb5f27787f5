/*
 * Shows one inbox message in a dialog and acts on it: delete, mark unread, collect attachments, or
 * jump to opponent selection. Show opens the screen and loads a message by its index in
 * InitInboxMgr.Instance.Msgs, and m_index then drives every action. Refresh picks the friend or
 * system layout; the system layout adds attachment items after 0.2 s and turns URL[...] tokens
 * into link buttons. Previous and next wrap around the list: the dialog slides out, the new
 * message is refreshed and marked read, and the dialog slides back in.
 */
using UnityEngine;
using System.Collections.Generic;
using com.belnera.smash.proto;

    public class UIInboxDetail : TUIDialogUnnavigable
    {
        public GameObject mainCenter;
        public GameObject systemNotifications;
        public GameObject friendsNotifications;
        public GameObject inboxDialog;

        public GameObject itemTemplate;
        public GameObject itemRoot;
        public GameObject hypelinkItem;
        public GameObject hypelinkRoot;
        public GameObject buttonPickUp;
        public GameObject leftObj;
        public GameObject rightObj;

        public UIAtlas commonAtlas;
        public UIAtlas iconAtlas;
        public UISprite typeSprite;
		public UISprite typeFrame;
        public UISprite userSprite;
        public UISprite monsterSprite;
        public UITexture iconHover;
        public UILabel typeLabel;
        public UILabel timeLabel;
        public UILabel subjectLabel;
        public UILabel textLabel;
        public UILabel messageLabel;
        public UILabel userName;
        public UILabel monsterName;
        public UILabel monsterlevelLabel;
        public UILabel userLevelLabel;
        public UILabel scoreLabel;

        /// <summary>
        /// Index into InitInboxMgr.Instance.Msgs of the message on display. Show sets it, and
        /// PreviousInbox and NextInbox change it.
        /// </summary>
        private int m_index;
        /// <summary>
        /// Rest position of the scrolling content, captured in Start. Each Refresh restores it, so
        /// every message opens at the starting scroll position.
        /// </summary>
        private Vector3 m_position;
        /// <summary>
        /// True when the last move was NextInbox: the dialog leaves to the left and returns from
        /// the right. False reverses both directions.
        /// </summary>
        private bool m_isNextMove;
        /// <summary>
        /// Holds the attachment list between CreateItems and the delayed CreateRestAttachments.
        /// </summary>
        private IList<ItemData> m_attachments;
        
        private void Start()
        {
            m_position = mainCenter.transform.localPosition;
        }
        /// <summary>
        /// With an empty list nothing is refreshed; the arrows are still set, then both are hidden
        /// because fewer than two messages exist.
        /// </summary>
        private void LoadMessages(int index)
        {
            var msgs = InitInboxMgr.Instance.Msgs;
            if (msgs.Count != 0)
            {
                Refresh(msgs[index]);
            }

            ArrowControl(msgs, index);
            if (msgs.Count < 2)
            {
                leftObj.SetActive(false);
                rightObj.SetActive(false);
            }


        }
        /// <summary>
        /// Both arrows show by default, left is hidden at index 0 and right at the last index. With
        /// one message both checks hit and the second leaves only left visible; LoadMessages then
        /// hides both.
        /// </summary>
        private void ArrowControl(List<BroadCastMgr.BroadCastMessage> msgs, int index)
        {

            leftObj.SetActive(true);
            rightObj.SetActive(true);

            if (index == 0)
            {
                leftObj.SetActive(false);
                rightObj.SetActive(true);
            }
            if (index == msgs.Count - 1)
            {
                leftObj.SetActive(true);
                rightObj.SetActive(false);
            }
        }
        
        /// <summary>
        /// The controller is taken while the dialog is enabled and given back when it is disabled.
        /// </summary>
        void OnEnable()
        {
            GetController();
        }

        void OnDisable()
        {
            ReleaseController();
        }
        private void Refresh(BroadCastMgr.BroadCastMessage msg)
        {
            if (msg.Type == GameMessageType.EMAIL_FRIEND)
            {
                FreshFriendsNotifications(msg);
            }
            else
            {
                FreshSystemNotifications(msg);
            }

            typeLabel.text = InitInboxMgr.Instance.GetTypeText(msg);
            timeLabel.text = InitInboxMgr.Instance.FormatTime(LoginMgr.FormatFromUnixTimestamp(msg.time));

            // Resetting the position and setting repositionClipping makes the draggable panel clip
            // again from the start for the new content.
            UIDraggablePanel panel = mainCenter.GetComponent<UIDraggablePanel>();
            mainCenter.transform.localPosition = m_position;
            panel.repositionClipping = true;


            // canScroll is assigned in FreshSystemNotifications and is true when the message has
            // an attachment list.
            scrollBar.gameObject.SetActive(canScroll ? true : false);
        }

        private void FreshFriendsNotifications(BroadCastMgr.BroadCastMessage msg)
        {
            NGUITools.SetActive(systemNotifications, false);
            NGUITools.SetActive(friendsNotifications, true);

            // Both strings are localized templates. The message fills in the friend's name and the
            // player's current character name.
            subjectLabel.text = string.Format(Localization.Localize("Inbox_Subject"), msg.FriendInfo.friendName);
            messageLabel.text = string.Format(Localization.Localize("Inbox_Message"), msg.FriendInfo.friendName, InitMonsterObject.FormatToName(PlayerDataMgr.Instance.CurrentCharacter.name));

            userName.text = msg.FriendInfo.friendName;
            monsterName.text = InitMonsterObject.FormatToName(msg.FriendInfo.characterName);

            monsterlevelLabel.text = msg.FriendInfo.level.ToString();

            typeSprite.atlas = iconAtlas;
            // The same friend icon is applied to typeSprite here and to userSprite below.
            PlayerDataMgr.Instance.SetIconToSprite(typeSprite, msg.FriendInfo.icon);

            monsterSprite.spriteName = MonsterMgr.Instance.GetCfg(msg.FriendInfo.index).GetIcon(msg.FriendInfo.skin);

            PlayerDataMgr.Instance.SetIconToSprite(userSprite, msg.FriendInfo.icon);

            typeSprite.MakePixelPerfect();

            NGUITools.SetActive(typeFrame.gameObject, true);
            
            // A social avatar is laid over the icon only when the friend has a non-empty openId
            // and SocialNetworkClient already holds a local texture for it. Otherwise the overlay
            // is hidden.
            if (msg.FriendInfo.openId != null && msg.FriendInfo.openId != string.Empty)
            {
                Texture2D iconTexture = SocialNetworkClient.Instance.GetLocalTexture(msg.FriendInfo.openId);
                if (iconTexture != null)
                {
                    iconHover.gameObject.SetActive(true);
                    iconHover.GetComponent<UITexture>().mainTexture = iconTexture;
                }
                else
                {
                    iconHover.gameObject.SetActive(false);
                }
            }
            else
            {
                iconHover.gameObject.SetActive(false);
            }
        }
        private void FreshSystemNotifications(BroadCastMgr.BroadCastMessage msg)
        {
            NGUITools.SetActive(systemNotifications, true);
            NGUITools.SetActive(friendsNotifications, false);

            // Old attachment items and link buttons are cleared and the collect button hidden.
            // CreateItems adds the attachments 0.2 s later and shows the button again.
            Utility.ClearChildren(itemRoot.transform);
            Utility.ClearChildren(hypelinkRoot.transform);
            buttonPickUp.SetActive(false);

            if (msg.Attachments != null)
            {
                CreateItems(msg.Attachments);
                canScroll = true;
            }
            else
            {
                canScroll = false;
            }

            typeSprite.atlas = commonAtlas;
            typeSprite.spriteName = InitInboxMgr.Instance.GetTypeIcon(msg);

            subjectLabel.text = msg.Title;
            // textLabel must hold the content before CreateHypeLink runs, because that method
            // strips link tokens out of this text.
            textLabel.text = msg.Content;

            typeSprite.MakePixelPerfect();
            NGUITools.SetActive(typeFrame.gameObject, false);

            CreateHypeLink(msg.Content);
        }
        /// <summary>
        /// Scans left to right for URL[...] tokens: each inner text is kept and the whole token is
        /// removed from textLabel, and an unclosed token ends the scan. The inner text splits on
        /// commas into the link target (part 0) and the label (part 1). Example: "Visit URL[a,Shop]
        /// now" gives one button labelled "Shop" with target "a", and textLabel reads "Visit  now".
        /// </summary>
        private void CreateHypeLink(string content)
        {
            List<string> hypelink = new List<string>();
            while (content.Contains("URL["))
            {
                int start = content.IndexOf("URL[");
                int end = content.IndexOf("]", start);
                if (end < 0)
                {
                    break;
                }
                hypelink.Add(content.Substring(start + 4, end - start - 4));

                string isMatch = content.Substring(start, end - start + 1);
                textLabel.text = textLabel.text.Replace(isMatch, string.Empty );

                content = content.Substring(end + 1);
            }

            if (hypelink.Count < 1)
            {
                hypelinkRoot.SetActive(false);
                return;
            }
            UINavigableSection section = hypelinkRoot.GetComponent<UINavigableSection>();

            // The navigable section gets one slot per link, filled in the order the buttons are
            // created.
            section.elements = new UINavigableElement[hypelink.Count];
            for (int i = 0; i < hypelink.Count; ++i)
            {
                if (hypelink[i] == null)
                {
                    continue;
                }
                string[] tempLink = hypelink[i].Split(new char[]{','});

                GameObject obj = Instantiate(hypelinkItem) as GameObject;
                if (null == obj)
                {
                    return;
                }
                obj.name = "Item_" + i.ToString("000");
                Vector3 localScale = obj.transform.localScale;
                obj.transform.parent = hypelinkRoot.transform;
                obj.transform.localScale = localScale;
                obj.transform.localPosition = Vector3.zero;

                UILabel label = obj.transform.FindChild("Label").GetComponent<UILabel>();
                HypelinkButton buttonLink = obj.GetComponent<HypelinkButton>();

                // The bracketed prefix is an NGUI colour tag applied to the button text.
                label.text = "[8A2BE2]" + tempLink[1];
                buttonLink.hypelink = tempLink[0];

                UINavigableElement element = obj.GetComponent<UINavigableElement>();
                section.elements[i] = element;
            }

            hypelinkRoot.SetActive(true);

            UIGrid grid = hypelinkRoot.GetComponent<UIGrid>();
            grid.Reposition();
        }
        /// <summary>
        /// Returns true only for EMAIL_FRIEND messages.
        /// </summary>
        private bool IsFriendBroadCast(BroadCastMgr.BroadCastMessage msg)
        {
            switch(msg.Type)
            {
                case GameMessageType.EMAIL_UPDATE:
                    return false;
                case GameMessageType.EMAIL_FRIEND:
                    return true;
                case GameMessageType.EMAIL_EVENT:
                    return false;
                case GameMessageType.EMAIL_TIPS:
                    return false;
                default:
                    return false;
            }
        }
        private void CreateItems(IList<ItemData> attachments)
        {
            m_attachments = attachments;
            Invoke("CreateRestAttachments", 0.2f);
        }
        /// <summary>
        /// Runs by name through Invoke. It creates every attachment, then sets the grid columns,
        /// and only then places the button, which needs the final layout.
        /// </summary>
        private void CreateRestAttachments()
        {
            for (int i = 0; i < m_attachments.Count; ++i)
            {
                CreateItem(i, m_attachments[i]);
            }

            SetGrid(m_attachments);
            AnchorButton();    
        }

        private void CreateItem(int index, ItemData attachment)
        {
            GameObject obj = Instantiate(itemTemplate) as GameObject;
            if (null == obj)
            {
                return;
            }
            obj.name = "Item_" + index.ToString("000");
            Vector3 localScale = obj.transform.localScale;
            obj.transform.parent = itemRoot.transform;
            obj.transform.localScale = localScale;
            obj.transform.localPosition = Vector3.zero;

            InitAttachment(obj, attachment);

            obj.SetActive(true);
        }
        private UISprite m_icon;
        private UILabel m_name;
        private UILabel m_count;
        private void InitAttachment(GameObject obj, ItemData attachment)
        {
            m_icon = obj.transform.FindChild("ItemIcon").GetComponent<UISprite>();
            m_name = obj.transform.FindChild("Label").GetComponent<UILabel>();
            m_count = obj.transform.FindChild("Count").GetComponent<UILabel>();

            // Name and icon come from the item prototype for tid; the stack size gives the count
            // shown.
            ItemPrototype prototype = ItemMgr.Instance.Get(attachment.tid);

            m_icon.spriteName = prototype.icon;
            m_name.text = prototype.LocalizedName;
            m_count.text = attachment.stack.ToString();
        }
        /// <summary>
        /// Sets the columns per row from the item count. 6–10 items use half rounded up (7 → 4), 11
        /// or 12 use a third rounded up (11 → 4, 12 → 4), and any other count uses 5.
        /// </summary>
        private void SetGrid(IList<ItemData> attachments)
        {
            UIGridForBuff grid = itemRoot.GetComponent<UIGridForBuff>();

            int attachmentCount = attachments.Count;

            if (attachmentCount > 5 && attachmentCount <= 10)
            {
                grid.maxPerLine = (attachmentCount % 2 == 0) ? (attachmentCount / 2) : ((attachmentCount + 1) / 2);
            }
            else if (attachmentCount > 10 && attachmentCount <= 12)
            {
                grid.maxPerLine = (attachmentCount % 3 == 0) ? (attachmentCount / 3) : ((attachmentCount + 1) / 3);
            }
            else
            {
                grid.maxPerLine = 5;
            }

        }
        /// <summary>
        /// Places the collect button below the laid-out grid. Rows are the child count divided by
        /// maxPerLine, rounded up, and the offset is -100 minus 230 per row; e.g. 7 items at 4 per
        /// row fill 2 rows, giving y = -560.
        /// </summary>
        private void AnchorButton()
        {
            buttonPickUp.SetActive(true);

            UIGridForBuff grid = itemRoot.GetComponent<UIGridForBuff>();
            UIAnchor anchor = buttonPickUp.GetComponent<UIAnchor>();

            grid.Reposition();

            int index = itemRoot.transform.childCount;

            int line = index / grid.maxPerLine;

            if (index % grid.maxPerLine == 0)
            {
                anchor.pixelOffset.y = -100 - 230 * line;
            }
            else
            {
                anchor.pixelOffset.y = -100 - 230 * (line + 1);
            }
        }


        /// <summary>
        /// Callback for the delete prompt. Yes closes the dialog and deletes the message at
        /// m_index; no reacquires the controller.
        /// </summary>
        private void OnDeleteResult(bool yes)
        {
            if (yes)
            {
                OnClose();

                var msgs = InitInboxMgr.Instance.Msgs;
                
                BroadCastMgr.Instance.DeleteBroadCastMessage(msgs[m_index].id);
            }
            else
            {
                GetController();
            }
        }
        /// <summary>
        /// A message with an attachment list asks for confirmation first; any other message is
        /// deleted at once and the dialog closes. With an empty list the dialog only closes.
        /// </summary>
        private void DeleteInbox()
        {// 删掉该条消息
            var msgs = InitInboxMgr.Instance.Msgs;

            if (msgs.Count != 0)
            {
                if (msgs[m_index].Attachments != null)
                {
                    MessageBox.Prompt(Localization.Localize("Inbox_Delete_Prompt"), OnDeleteResult);
                    return;
                }
                BroadCastMgr.Instance.DeleteBroadCastMessage(msgs[m_index].id);
            }
            OnClose();
        }
        /// <summary>
        /// Clears the read flag in BroadCastMgr, restyles the matching list row as unread, then
        /// closes.
        /// </summary>
        private void MarkUnread()
        {// 标记该条消息未读
            var msgs = InitInboxMgr.Instance.Msgs;
            if (msgs.Count != 0)
            {
                BroadCastMgr.Instance.SetReadMessage(msgs[m_index], false);
            }

            InitInboxMgr.Instance.MarkUnreadInbox(m_index);

            OnClose();
        }
        /// <summary>
        /// Closes the dialog, switches to opponent selection, then hands the current message to
        /// FriendList through its static m_msg.
        /// </summary>
        private void FightBack()
        {
            OnClose();
            TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.OpponentSelection, false);
            LocateFriend();
        }
        private void LocateFriend()
        {
            var msgs = InitInboxMgr.Instance.Msgs;

            FriendList.m_msg = msgs[m_index];
        }
        /// <summary>
        /// An out-of-range index just closes. If there are more attachments than free inventory
        /// slots, nothing is requested and a bag-full message is shown. Otherwise BroadCastMgr is
        /// asked for the items and the dialog closes.
        /// </summary>
        private void ReceiveAttachments()
        {// 领取该消息附件
            var msgs = InitInboxMgr.Instance.Msgs;
            if (m_index > msgs.Count - 1)
            {
                OnClose();
                return;
            }

            if (msgs[m_index].Attachments.Count > PlayerDataMgr.Instance.Inventory.FreeSlotCount)
            {
                OnClose();
                MessageBox.Show(Localization.Localize("Inbox_GetItemFail_BagIsFull"));
                return;
            }
            
            BroadCastMgr.Instance.RequestMessageItem(msgs[m_index]);
            OnClose();
        }
		
        /// <summary>
        /// First half of a switch: the dialog slides 1200 units out over 0.2 s. iTween then calls
        /// OnInboxMoveOutComplete on this object by name.
        /// </summary>
        private void PlayInboxFreshAni()
        {
            iTween.MoveTo(inboxDialog,iTween.Hash("position",m_isNextMove? new Vector3(-1200,0,0) : new Vector3(1200,0,0),
                                                          "islocal",true,
                                                          "time",0.2f,
                                                          "easetype",iTween.EaseType.easeInQuad,
                                                          "oncomplete","OnInboxMoveOutComplete",
                                                          "oncompletetarget",gameObject));  
        }
        /// <summary>
        /// While the dialog is off-screen its content is replaced with msgs[m_index]. It then jumps
        /// to the opposite side and slides back to the origin.
        /// </summary>
        private void OnInboxMoveOutComplete()
        {
            var msgs = InitInboxMgr.Instance.Msgs;
            FreshInbox(msgs[m_index]);

            inboxDialog.transform.localPosition = m_isNextMove ? new Vector3(1200,0,0) : new Vector3(-1200,0,0);
            iTween.MoveTo(inboxDialog,iTween.Hash("position",new Vector3(0,0,0),
                                                         "islocal",true,
                                                         "time",0.2f,
                                                         "easetype",iTween.EaseType.easeInQuad,
                                                         "oncomplete","OnInboxMoveInComplete",
                                                         "oncompletetarget",gameObject));  
        }
        private void OnInboxMoveInComplete()
        {
        }

        /// <summary>
        /// Viewing a message marks it read in BroadCastMgr and restyles its row in the list.
        /// </summary>
        private void FreshInbox(BroadCastMgr.BroadCastMessage msg)
        {
            Refresh(msg);
            BroadCastMgr.Instance.SetReadMessage(msg, true);
            InitInboxMgr.Instance.MarkReadInbox(m_index);
        }
        
        /// <summary>
        /// Steps back, wrapping from 0 to the last message; does nothing with fewer than two
        /// messages. The arrows update at once, while the content changes only after the slide-out.
        /// </summary>
        public void PreviousInbox()
        {
            var msgs = InitInboxMgr.Instance.Msgs;

            if (msgs.Count > 1)
            {
                if (m_index > 0)
                {
                    m_index--;
                }
                else
                {
                    m_index = msgs.Count - 1;
                }

                m_isNextMove = false;

                PlayInboxFreshAni();

                ArrowControl(msgs, m_index);
            }
        }
        /// <summary>
        /// Steps forward, wrapping from the last message to 0; otherwise the same as PreviousInbox.
        /// </summary>
        public void NextInbox()
        {
            var msgs = InitInboxMgr.Instance.Msgs;

            if (msgs.Count > 1)
            {
                if (m_index < msgs.Count - 1)
                {
                    m_index++;
                }
                else
                {
                    m_index = 0;
                }

                m_isNextMove = true;

                PlayInboxFreshAni();

                ArrowControl(msgs, m_index);

            }

        }

        /// <summary>
        /// Opens the screen and loads by the parameter; m_index, which every action reads, is
        /// assigned afterwards.
        /// </summary>
        public void Show(int index)
        {
            TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.InboxDetail, true);
            LoadMessages(index);
            m_index = index;
        }
    }
