/*
 * Builds the inbox list from BroadCastMgr's messages and also runs a slide-down notification
 * banner. OnEnable fetches the messages, and RefreshInbox reverses and stores them, clears the old
 * rows and creates one row per message: the first five at once and the rest 0.3 s later. Each row
 * is styled through the shared fields m_icon, m_background and the three labels, so those fields
 * must point at a row before MarkRead or MarkUnread runs. The static Instance and Msgs let
 * UIInboxDetail read the same list and call back to restyle a row by its index.
 */
using UnityEngine;
using System.Collections.Generic;
using com.belnera.smash.proto;


    public class InitInboxMgr : MonoBehaviour
    {
        public GameObject itemTemplate;
        public GameObject itemRoot;
        public UIAtlas commonAtlas;
        public UIAtlas iconAtlas;
        public UIScrollBar scrollBar;
        public UILabel emptyLabel;
        public GameObject inboxMessage;
        /// <summary>
        /// These colours and scales come from the inspector. MarkRead applies the isRead set and
        /// MarkUnread the Unread set to the type, subject and time labels.
        /// </summary>
        public Color isReadTypeColor;
        public Color UnreadTypeColor;
        public Color isReadSubjectColor;
        public Color UnreadSubjectColor;
        public Color isReadTimeColor;
        public Color UnreadTimeColor;
        public Vector3 isReadTypeScale;
        public Vector3 UnreadTypeScale;
        public Vector3 isReadSubjectScale;
        public Vector3 UnreadSubjectScale;
        public Vector3 isReadTimeScale;
        public Vector3 UnreadTimeScale;

        private UISprite m_icon;
        private UISprite m_background;
        private UILabel m_typeLabel;
        private UILabel m_subjectLabel;
        private UILabel m_timeLabel;

        /// <summary>
        /// Resting local position of the banner, captured in Awake; the banner slides 320 units
        /// below it and back. Init reads Vector3.zero here as "not captured", so a banner resting
        /// at the origin is never snapped back.
        /// </summary>
        private Vector3 targetPosition = Vector3.zero;
        private Vector3 showPosition;
        /// <summary>
        /// True from the start of the slide-in until the slide-out finishes. While it is set, new
        /// banner requests are dropped, not queued.
        /// </summary>
        private bool openning;

        public event System.Action<int> OnSelectedIndexChange;
        private int _selectedInboxIndex;
        /// <summary>
        /// The setter raises OnSelectedIndexChange only when the value differs, so assigning the
        /// current index fires nothing. That includes assigning 0 before any other value has been
        /// set.
        /// </summary>
        public int SelectedInboxIndex
        {
            set 
            {
                if (_selectedInboxIndex == value)
                {
                    return;
                }

                _selectedInboxIndex = value;

                if (null != OnSelectedIndexChange)
                {
                    OnSelectedIndexChange(_selectedInboxIndex);
                }
            }

            get
            {
                return _selectedInboxIndex;
            }
        }

        /// <summary>
        /// The same list object that RefreshInbox reversed. UIInboxDetail indexes into it with the
        /// same index used to name and tag each row.
        /// </summary>
        private List<BroadCastMgr.BroadCastMessage> m_msgs;
        public List<BroadCastMgr.BroadCastMessage> Msgs
        {
            get
            {
                return m_msgs;
            }
        }
        void Awake()
        {
            // Instance refers to the most recently awakened manager; readers get null before any
            // Awake has run.
            _instance = this;
            // Must run before any PlayInboxMessage, since both banner tweens are computed from
            // this position.
            targetPosition = inboxMessage.transform.localPosition;
        }
        void OnEnable()
        {
            // The list is fetched fresh on every enable, so the rows are rebuilt each time the
            // panel appears.
            m_msgs = BroadCastMgr.Instance.GetBroadCastMessageLists();
            RefreshInbox(m_msgs);

            // Runs after the rows are built. It undoes any banner animation left mid-flight when
            // the object was last disabled: the tween is stopped, the busy flag cleared and the
            // banner put back at its rest position.
            Init();
        }
        private static InitInboxMgr _instance;
        public static InitInboxMgr Instance
        {
            get
            {
                return _instance;
            }
        }

        private void Init()
        {
            openning = false;
            TweenPosition tween = inboxMessage.GetComponent<TweenPosition>();
            if (tween != null)
            {
                tween.enabled = false;
            }
            if (targetPosition != Vector3.zero)
            {
                inboxMessage.transform.localPosition = targetPosition;
            }
                
        }
        /// <summary>
        /// Example: with 12 messages, rows 0–4 are created and laid out now, and rows 5–11 follow
        /// 0.3 s later in CreateRestInbox, which reads m_msgs. RefreshInbox assigns m_msgs to this
        /// same list before calling here. In the short path the navigable section is refreshed at
        /// once; in the long path only after all rows exist.
        /// </summary>
        private void CreateInbox(List<BroadCastMgr.BroadCastMessage> msgs)
        {
            UINavigableSection section = itemRoot.GetComponent<UINavigableSection>();

            if (msgs.Count < 5)
            {
                for (int i = 0; i < msgs.Count; ++i)
                {
                    CreateObj(i, msgs[i]);
                }
                section.Refresh(true);

                UIGrid grid = itemRoot.GetComponent<UIGrid>();
                grid.Reposition();
            }
            else
            {
                for (int i = 0; i < 5; ++i)
                {
                    CreateObj(i, msgs[i]);
                }

                UIGrid grid = itemRoot.GetComponent<UIGrid>();
                grid.Reposition();

                // Invoke finds the method by its name as a string, so a rename of CreateRestInbox
                // must be mirrored here.
                Invoke("CreateRestInbox", 0.3f);
            }

        }
        private void CreateRestInbox()
        {
            for (int i = 5; i < m_msgs.Count; ++i)
            {
                CreateObj(i, m_msgs[i]);
            }

            UINavigableSection section = itemRoot.GetComponent<UINavigableSection>();
            section.Refresh(true);

            UIGrid grid = itemRoot.GetComponent<UIGrid>();
            grid.Reposition();
        }
        private void CreateObj(int index, BroadCastMgr.BroadCastMessage msg)
        {
            GameObject obj = Instantiate(itemTemplate) as GameObject;
            if (null == obj)
            {
                return;
            }
            // Three-digit zero padding gives names such as Inbox_007, so names sort in list order
            // up to 999.
            obj.name = "Inbox_" + index.ToString("000");
            // Setting transform.parent keeps the world scale, which changes localScale under a
            // scaled parent. The template's local scale is saved here and restored after
            // reparenting.
            Vector3 localScale = obj.transform.localScale;
            obj.transform.parent = itemRoot.transform;
            obj.transform.localScale = localScale;
            obj.transform.localPosition = Vector3.zero;

            InboxItem item = obj.GetComponent<InboxItem>();
            // The row keeps its position in the message list.
            item.index = index;

            string subject = null;
            // Friend messages get a localized subject with the friend's name filled in. A friend
            // message without FriendInfo falls back to its Title.
            if (msg.Type == GameMessageType.EMAIL_FRIEND && null != msg.FriendInfo)
            {
                subject = string.Format(Localization.Localize("Inbox_Subject"), msg.FriendInfo.friendName);
            }
            else
            {
                subject = msg.Title;
            }

            InitInboxItem(obj, msg, subject);

            obj.SetActive(true);
        }
        private void InitInboxItem(GameObject obj, BroadCastMgr.BroadCastMessage msg, string subject)
        {
            // These lookups repoint the shared fields at this row. GetTypeIcon below and MarkRead
            // or MarkUnread all write through them, so they must come first.
            m_icon = obj.transform.FindChild("Icon").GetComponent<UISprite>();
            m_background = obj.transform.FindChild("Background").GetComponent<UISprite>();
            m_typeLabel = obj.transform.FindChild("TypeLabel").GetComponent<UILabel>();
            m_subjectLabel = obj.transform.FindChild("SubjectLabel").GetComponent<UILabel>();
            m_timeLabel = obj.transform.FindChild("TimeLabel").GetComponent<UILabel>();

            m_icon.spriteName = GetTypeIcon(msg);

            m_typeLabel.text = GetTypeText(msg);
            m_subjectLabel.text = subject;
            // msg.time is a Unix timestamp; LoginMgr converts it to a DateTime before FormatTime
            // runs.
            m_timeLabel.text = FormatTime(LoginMgr.FormatFromUnixTimestamp(msg.time));

            m_icon.MakePixelPerfect();

            if (msg.alreadyRead)
            {
                MarkRead();
            }
            else
            {
                MarkUnread();
            }
        }

        /// <summary>
        /// Ignored while a banner is already showing. Otherwise the text goes into the Label_Text
        /// child and the banner eases in over 0.5 s to 320 units below its rest position. Once it
        /// arrives, OnScaleFinished waits 2 s, DisPlayInboxMessage eases it back over 0.5 s, and
        /// OnEaseOut clears the busy flag.
        /// </summary>
        public void PlayInboxMessage(string message)
        {
            if (openning)
            {
                return;
            }

            GameObject label = inboxMessage.transform.FindChild("Label_Text").gameObject;
            label.GetComponent<UILabel>().text = message;

            Vector3 position = new Vector3(targetPosition.x,targetPosition.y - 320,targetPosition.z);
            showPosition = position;


            openning = true;
            TweenPosition tween = TweenPosition.Begin(inboxMessage, 0.5f, showPosition);
            tween.method = UITweener.Method.EaseIn;
            tween.onFinished += OnScaleFinished;
            // With ignoreTimeScale set, the banner still moves when Time.timeScale is 0.
            tween.ignoreTimeScale = true;
        }

        private void OnScaleFinished(UITweener tween)
        {
            Invoke("DisPlayInboxMessage", 2.0f);
        }

        private void DisPlayInboxMessage()
        {
            TweenPosition tween = TweenPosition.Begin(inboxMessage, 0.5f, targetPosition);
            tween.method = UITweener.Method.EaseOut;
            tween.onFinished += OnEaseOut;
            tween.ignoreTimeScale = true;
        }
        private void OnEaseOut(UITweener tween)
        {
            openning = false;
        }
        /// <summary>
        /// Besides returning a sprite name, this sets the atlas and depth of this manager's m_icon,
        /// even when UIInboxDetail is the caller. Friend messages use iconAtlas at depth 5, with
        /// the sprite taken from the friend's monster config and skin. The other known types use
        /// fixed names in commonAtlas at depth 4, and unknown types return null.
        /// </summary>
        public string GetTypeIcon(BroadCastMgr.BroadCastMessage msg)
        {
            string icon = null;
            if (msg.Type == GameMessageType.EMAIL_FRIEND)
            {
                m_icon.atlas = iconAtlas;
                m_icon.depth = 5;
            }
            else
            {
                m_icon.atlas = commonAtlas;
                m_icon.depth = 4;
            }

            switch(msg.Type) 
            {
            case GameMessageType.EMAIL_UPDATE:
                icon = "inbox_icon_updates";
                break;
            case GameMessageType.EMAIL_FRIEND:
                icon = MonsterMgr.Instance.GetCfg(msg.FriendInfo.index).GetIcon(msg.FriendInfo.skin);
                break;
            case GameMessageType.EMAIL_EVENT:
                icon = "inbox_icon_events";
                break;
            case GameMessageType.EMAIL_TIPS:
                icon = "inbox_icon_tips";
                break;
            default:
                icon = null;
                break;
            }

            return icon;
        }
        /// <summary>
        /// Maps the message type to a localized category label; unknown types give null.
        /// </summary>
        public string GetTypeText(BroadCastMgr.BroadCastMessage msg)
        {
            string text = null;
            switch(msg.Type) 
            {
            case GameMessageType.EMAIL_UPDATE:
                text = Localization.Localize("Inbox_GameUpdates");
                break;
            case GameMessageType.EMAIL_FRIEND:
                text = Localization.Localize("Inbox_Friend");
                break;
            case GameMessageType.EMAIL_EVENT:
                text = Localization.Localize("Inbox_GameEvent");
                break;
            case GameMessageType.EMAIL_TIPS:
                text = Localization.Localize("Inbox_Tips");
                break;
            default:
                text = null;
                break;
            }
            
            return text;
        }
        /// <summary>
        /// Times before today's midnight show as month and day, e.g. 5 March as "Mar   5". Times
        /// from today on show the culture's short time, e.g. "14:05" or "2:05 PM".
        /// </summary>
        public string FormatTime(System.DateTime time)
        {
           string formatTime = null;
            if (time < System.DateTime.Today)
            {
                formatTime = FormatDate(time);
            }
            else
            {
                formatTime = time.ToShortTimeString().ToString();
            }

            return formatTime;
        }

        /// <summary>
        /// The month abbreviations are fixed English and are not localized. Three spaces separate
        /// month and day, and the day has no zero padding.
        /// </summary>
        private string FormatDate(System.DateTime time)
        {
            string formatTime = null;
            switch(time.Month)
            {
            case 1:
                    formatTime = "Jan";
                    break;
            case 2:
                    formatTime = "Feb";
                    break;
            case 3:
                    formatTime = "Mar";
                    break;
            case 4:
                    formatTime = "Apr";
                    break;
            case 5:
                    formatTime = "May";
                    break;
            case 6:
                    formatTime = "Jun";
                    break;
            case 7:
                    formatTime = "Jul";
                    break;
            case 8:
                    formatTime = "Aug";
                    break;
            case 9:
                    formatTime = "Sep";
                    break;
            case 10:
                    formatTime = "Oct";
                    break;
            case 11:
                    formatTime = "Nov";
                    break;
            case 12:
                    formatTime = "Dec";
                    break;
            }

            formatTime = formatTime + "   " + time.Day;

            return formatTime;
        }
        /// <summary>
        /// Reverses the given list in place and keeps that same list as m_msgs, so the caller's
        /// list is reordered too; passing Msgs back in would flip the order again. Old rows are
        /// cleared before the new ones are created.
        /// </summary>
        public void RefreshInbox(List<BroadCastMgr.BroadCastMessage> msgs)
        {
            msgs.Reverse();
            m_msgs = msgs;


            Utility.ClearChildren(itemRoot.transform);
            CreateInbox(m_msgs);

            // The empty label is shown only when no row exists after the immediate batch.
            if (itemRoot.transform.childCount == 0)
            {
                emptyLabel.gameObject.SetActive(true);
            }
            else
            {
                emptyLabel.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// UIInboxDetail calls this: the label and background fields are pointed at the child at
        /// that index, and that row is then restyled as unread.
        /// </summary>
        public void MarkUnreadInbox(int index)
        {
            GetInboxItem(index);
            MarkUnread();
        }
        public void MarkReadInbox(int index)
        {
            GetInboxItem(index);
            MarkRead();
        }
        /// <summary>
        /// Returns without changing the fields if itemRoot is null. The index is a child index
        /// under itemRoot.
        /// </summary>
        private void GetInboxItem(int index)
        {
            if (itemRoot == null)
            {return;}

            GameObject child = itemRoot.transform.GetChild(index).gameObject;
            GetInboxComponent(child);

        }
        private void GetInboxComponent(GameObject child)
        {
            m_background = child.transform.FindChild("Background").GetComponent<UISprite>();
            m_typeLabel = child.transform.FindChild("TypeLabel").GetComponent<UILabel>();
            m_subjectLabel = child.transform.FindChild("SubjectLabel").GetComponent<UILabel>();
            m_timeLabel = child.transform.FindChild("TimeLabel").GetComponent<UILabel>();
        }

        private void MarkRead()
        {
            m_typeLabel.color = isReadTypeColor;
            m_subjectLabel.color = isReadSubjectColor;
            m_timeLabel.color = isReadTimeColor;

            m_typeLabel.transform.localScale = isReadTypeScale;
            m_subjectLabel.transform.localScale = isReadSubjectScale;
            m_timeLabel.transform.localScale = isReadTimeScale;

            // Read rows use the read background at width 1000 and unread rows the unread one at
            // 975; the icon sits at x = -430 in both states.
            m_background.spriteName = "inbox_background_read";
            // 为了把与选中状态下背景的矩形顶角 轻微左右上下差掩盖,精确调试
            m_background.transform.localScale = new Vector3(1000,102,1);

            m_icon.transform.localPosition = new Vector3(-430,0,0);
        }
        private void MarkUnread()
        {
            m_typeLabel.color = UnreadTypeColor;
            m_subjectLabel.color = UnreadSubjectColor;
            m_timeLabel.color = UnreadTimeColor;

            m_typeLabel.transform.localScale = UnreadTypeScale;
            m_subjectLabel.transform.localScale = UnreadSubjectScale;
            m_timeLabel.transform.localScale = UnreadTimeScale;


            m_background.spriteName = "inbox_background_unread";
            // 为了把与选中状态下背景的矩形顶角 轻微左右上下差掩盖,精确调试
            m_background.transform.localScale = new Vector3(975,102,1);

            m_icon.transform.localPosition = new Vector3(-430,0,0);
        }

        /// <summary>
        /// Scrolls so the row at index stays in view, and only when there are more than five rows.
        /// The first two rows scroll to 0, the last two to 1, and any other to (index - 1)/(count -
        /// 3); e.g. count 8 and index 3 give 2/5 = 0.4. iTween tweens the value over 0.2 s and
        /// calls UpdateInboxScrollBar by name at each step.
        /// </summary>
        private void SetPosition(int index)
        {
            if (scrollBar == null)
            {
                return;
            }

            int count = itemRoot.transform.childCount;
            if (count <= 5)
            {
                return;
            }

            if (index + 1 == count || index + 2 == count)
            {
                iTween.ValueTo(gameObject, iTween.Hash("from", scrollBar.scrollValue,
                                                               "to",1.0f,
                                                               "time",0.2f,
                                                               "easetype",iTween.EaseType.easeOutQuad,
                                                               "onupdate","UpdateInboxScrollBar"));
            }
            else if (index == 0 || index == 1)
            {
                iTween.ValueTo(gameObject, iTween.Hash("from", scrollBar.scrollValue,
                                                               "to",0.0f,
                                                               "time",0.2f,
                                                               "easetype",iTween.EaseType.easeOutQuad,
                                                               "onupdate","UpdateInboxScrollBar"));
            }
            else
            {
                iTween.ValueTo(gameObject, iTween.Hash("from", scrollBar.scrollValue,
                                                               "to",1.0f/(count - 3)*(index - 1),
                                                               "time",0.2f,
                                                               "easetype",iTween.EaseType.easeOutQuad,
                                                               "onupdate","UpdateInboxScrollBar"));
            }
        }
        /// <summary>
        /// Target of the iTween onupdate callback, which passes the interpolated value.
        /// </summary>
        private void UpdateInboxScrollBar(float val)
        {
            scrollBar.scrollValue = val;
        }
    }
