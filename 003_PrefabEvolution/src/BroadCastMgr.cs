/*
 * Keeps server inbox messages on the device. HandleBroadCastMsg drops expired or empty server
 * messages and converts the rest into BroadCastMessage records, which are appended to the saved
 * list. The whole list is written with FileHelpers as delimited records, Base64-encoded and stored
 * under one PlayerPrefs key, keeping at most 99 and dropping the oldest first. Each read parses
 * the whole key, removes expired records and rewrites the key if any were removed. Each update or
 * delete rereads, changes and rewrites the full list, matched by a local id. RequestMessageItem
 * asks the server for a message's attachments, and HandleEmailItemRsp adds the items and marks the
 * message whose time matches.
 */
using UnityEngine;
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using com.belnera.smash.proto;

using FileHelpers;

public class BroadCastMgr : MonoBehaviour 
{
	
	
	/// <summary>
	/// FileHelpers writes each record's fields in declaration order, joined by this separator, so
	/// the field list is the saved format. Adding, removing or reordering fields changes how stored
	/// data is read back.
	/// </summary>
	[DelimitedRecord("^^^^")]
	public class BroadCastMessage
	{
		/// <summary>
		/// Parsed from the content of EMAIL_FRIEND messages. It is not a field of the record, so it
		/// is not saved.
		/// </summary>
		public class FriendEmailInfo
		{
	        	public string friendName;
	        	public int icon;
	        	public int index;
	        	public int characterName;
	        	public int level;
	        	public int winCount;
	        	public int loseCount;
	        	public string openId;
	        	public int userId;
	        	public int characterId;
	        	public int skin;
		}

		/// <summary>
		/// Stored as the enum name. Type converts it back with Enum.Parse, which throws for a name
		/// that is not defined.
		/// </summary>
		private string type;
	    public GameMessageType Type
	    {
	        get { return (GameMessageType)Enum.Parse(typeof(GameMessageType), type); }
	        set { type = value.ToString(); }
	    }

	    public string content;

	    public string title;

	    public int time;

	    public int expireTime;

	    public int id;

	    public bool alreadyRead;
	    
	    private string attachments;
	    /// <summary>
	    /// Stored as "tid:stack:" pairs, for example items (5,2) and (9,1) become "5:2:9:1:".
	    /// Splitting yields a trailing empty entry, and the i &lt; Length - 1 bound skips it. Each
	    /// get builds a new list.
	    /// </summary>
	    public IList<ItemData> Attachments
	    {
	        get
	        {
	            if (attachments == null || attachments == string.Empty || attachments == "null")
	                return null;

		        string[] attachmentss = attachments.Split(new char[1] {':'});
		        List<ItemData> result = new List<ItemData>();
		        for (int i = 0; i < attachmentss.Length - 1; i += 2)
		        {
		        	ItemData item = new ItemData();
		        	item.tid = int.Parse(attachmentss[i]);
		        	item.stack = int.Parse(attachmentss[i + 1]);
		        	result.Add(item);
		        }
		        
		        return result;
	        }
	        set
	        {
	            // No attachments are stored as "null", so the getter returns null.
	            if (value == null || value.Count == 0)
	            {
	                attachments = "null";
	                return;
	            }
		        
		        attachments = string.Empty;
		        foreach (ItemData item in value)
		        {
		        	attachments += item.tid + ":" + item.stack + ":";
		        }
	        }
	    }
	    
	    public bool attachmentsGet;
	    
	    /// <summary>
	    /// Content holds at least ten ':'-separated values. An eleventh value, the skin, is
	    /// optional and defaults to 1.
	    /// </summary>
	    public FriendEmailInfo FriendInfo
	    {
	        get
	        {
	            if (Type != GameMessageType.EMAIL_FRIEND)
	                return null;

		        string[] strs = content.Split(new char[1] {':'});
		        FriendEmailInfo fri = new FriendEmailInfo();
		        fri.friendName = strs[0];
		        fri.icon = int.Parse(strs[1]);
		        fri.index = int.Parse(strs[2]);
		        fri.characterName = int.Parse(strs[3]);
		        fri.level = int.Parse(strs[4]);
		        fri.winCount = int.Parse(strs[5]);
		        fri.loseCount = int.Parse(strs[6]);
		        fri.openId = strs[7];
		        fri.userId = int.Parse(strs[8]);
		        fri.characterId = int.Parse(strs[9]);
		        if (strs.Length > 10) {
			        fri.skin = int.Parse(strs[10]);
			    }
			    else {
			    	fri.skin = 1;
			    }
		        return fri;
	        }
	    }
		
		/// <summary>
		/// Content and Title turn the stored &lt;br/&gt; back into CRLF for display, while the raw
		/// fields keep the escaped form used for saving.
		/// </summary>
		public string Content
	    {
	        get
	        {
	            return content.Replace(SYMBOL_NEW_ENTER, SYMBOL_COMMON_ENTER);
	        }
	    }

	    public string Title
	    {
	        get
	        {
	            return title.Replace(SYMBOL_NEW_ENTER, SYMBOL_COMMON_ENTER);
	        }
	    }
	}
	
	private static BroadCastMgr s_instance = null;
	public static BroadCastMgr Instance
	{
	    get { return s_instance; }
	}
	
    const int MAX_BROADCAST_NUMBER = 99;
    const string KEY_BROADCAST_SAVE = "BROADCASTS";
    const string KEY_BROADCAST_MESSAGE_MAX_ID = "BroadcastIdMax";

    /// <summary>
    /// Each event receives a list. onBroadcastReceive gets only the new messages, while
    /// onMessageChange and onMessageDelete get the full saved list after the change.
    /// </summary>
    public event Action<List<BroadCastMessage>> onBroadcastReceive;
    public event Action<List<BroadCastMessage>> onMessageChange;
    public event Action<List<BroadCastMessage>> onMessageDelete;
    public event Action<BroadCastMessage> onMessageItemTaked;

    const string SYMBOL_COMMON_ENTER = "\r\n";
    const string SYMBOL_NEW_ENTER = "<br/>";
    
    private Queue<BroadCastMessage> m_broadcastQueue = null;

    void Awake()
    {
		s_instance = this;
    }

    void Start()
    {
        m_broadcastQueue = new Queue<BroadCastMessage>();
    }

    /// <summary>
    /// HandleBroadCast
    /// </summary>
    public void HandleBroadCastMsg(Message msg)
    {
        List<BroadCastMessage> messages = new List<BroadCastMessage>();
        foreach (GameMessage gameMsg in msg.body.gp_message_rsp.game_messages)
        {
            // An expire time of zero means the message never expires. Otherwise a message whose
            // expire time is at or before the server time is dropped.
            if (gameMsg.expire_time != 0 && (gameMsg.expire_time - TimeUtil.ServerTime) <= 0)
                continue;
            if (gameMsg.content == null || gameMsg.content == string.Empty)
                continue;
            BroadCastMessage broadcast = BuildBroadCastMessage(gameMsg);
            m_broadcastQueue.Enqueue(broadcast);
            messages.Add(broadcast);
        }

        // New messages are appended to the stored ones. The key is rewritten even when nothing new
        // passed the filters.
        SaveBroadcastMessage(messages.ToArray(), true);
        if (onBroadcastReceive != null) onBroadcastReceive(messages);
    }

    public void HandleEmailItemRsp(Message msg)
    {
        GpEmailItemRsp rsp = msg.body.gp_email_item_rsp;
        // On success the items go into the inventory and the stored message is matched by its
        // time, the value RequestMessageItem sent. Only the first match is marked as taken.
        if (msg.head.error_code == ErrorCode.SUCCESS)
        {
            PlayerDataMgr.Instance.RarityItemCount = rsp.rarityItemCount;
            foreach (ItemData item in rsp.items)
            {
                PlayerDataMgr.Instance.Inventory.Add(item.tid, item.stack);
            }
            foreach (BroadCastMessage message in GetBroadCastMessages())
            {
                if (message.time == msg.body.gp_email_item_rsp.time)
                {
                    MessageItemTaked(message);
                    if (onMessageItemTaked != null)
                        onMessageItemTaked(message);
                    break;
                }
            }
        }
        else if (msg.head.error_code == ErrorCode.EXISTED)
        {
            foreach (BroadCastMessage message in GetBroadCastMessages())
            {
                if (message.time == rsp.time)
                {
                    InitInboxMgr.Instance.PlayInboxMessage(Localization.Localize("Inbox_GetItemFail"));
                    break;
                }
            }
        }
    }

    /// <summary>
    /// GameMsgQueue to SavedGameMsg
    /// </summary> 
    public BroadCastMessage BuildBroadCastMessage(GameMessage cast)
    {
        BroadCastMessage savedBroadcastMsg = new BroadCastMessage();
        savedBroadcastMsg.Type = (GameMessageType)cast.type;
        // CRLF is escaped to <br/> because each record occupies one line of the delimited text.
        savedBroadcastMsg.title = cast.title.Replace(SYMBOL_COMMON_ENTER, SYMBOL_NEW_ENTER);
        savedBroadcastMsg.time = cast.time;
        savedBroadcastMsg.content = cast.content.Replace(SYMBOL_COMMON_ENTER, SYMBOL_NEW_ENTER);
        // A device-local counter, unrelated to any server identifier. Update and delete match on
        // it.
        savedBroadcastMsg.id = GetNextBroadcastId();
        savedBroadcastMsg.alreadyRead = false;
        savedBroadcastMsg.expireTime = cast.expire_time;
        savedBroadcastMsg.Attachments = cast.attachments;
        // A message with nothing attached counts as already collected.
        if (savedBroadcastMsg.Attachments != null)
            savedBroadcastMsg.attachmentsGet = false;
        else
            savedBroadcastMsg.attachmentsGet = true;
        return savedBroadcastMsg;
    }

    /// <summary>
    /// Save multi messages into PlayerPrefs
    /// </summary>
    /// <param name="messages">message after filter</param>
    /// <param name="addOraginal">is add the original message</param>
    private void SaveBroadcastMessage(BroadCastMessage[] messages, bool addOraginal)
    {
        List<BroadCastMessage> list;
        if (addOraginal)
        {
            list = GetBroadCastMessageLists();
        }
        else
        {
            list = new List<BroadCastMessage>();
        }
        
        foreach (BroadCastMessage msg in messages)
        {
            list.Add(msg);
        }
        
        //if the length of list is bigger than MAX_BROADCAST_NUMBER
        if (list.Count > MAX_BROADCAST_NUMBER)
        {
            // The oldest records are at the front. For example, 97 stored plus 5 new makes 102,
            // and the first 3 are removed.
            list.RemoveRange(0, list.Count - MAX_BROADCAST_NUMBER);
            CLog.LogWarning("[BroadcastMgr] message is lager than " + MAX_BROADCAST_NUMBER + " ,delete original message");
        }
        
        FileHelperEngine engine = new FileHelperEngine(typeof(BroadCastMessage));
        string savedMessageStr;
        using (MemoryStream ms = new MemoryStream())
        {
            // The writer is disposed before ms.ToArray so its buffered text reaches the stream.
            // MemoryStream.ToArray still works after the stream is closed.
            using (StreamWriter write = new StreamWriter(ms))
            {
                engine.WriteStream(write, list.ToArray());
            }
            // PlayerPrefs stores strings, so the bytes are Base64-encoded.
            savedMessageStr = Convert.ToBase64String(ms.ToArray());
            PlayerPrefs.SetString(KEY_BROADCAST_SAVE, savedMessageStr);
        }
    }
    
    /// <summary>
    /// Get player saved message from the playerPrefs,invalid message would be filterd
    /// </summary>
    /// <returns>Array for all messages</returns>
    public BroadCastMessage[] GetBroadCastMessages()
    {
        // Returns null when nothing is stored. Any decode or parse error deletes the key, which
        // discards every saved message, and also returns null.
        if (!PlayerPrefs.HasKey(KEY_BROADCAST_SAVE))
        {
            return null;
        }
        try
        {
            FileHelperEngine engine = new FileHelperEngine(typeof(BroadCastMessage));
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(PlayerPrefs.GetString(KEY_BROADCAST_SAVE))))
            {
                using (StreamReader reader = new StreamReader(ms))
                {
                    BroadCastMessage[] savedBroadcastMsgs = engine.ReadStream(reader) as BroadCastMessage[];
                    // A read can write, since MessageFiter resaves when it drops records.
                    return MessageFiter(savedBroadcastMsgs);
                }
            }
        }
        catch (Exception e)
        {
            CLog.LogWarning("[BroadcastMgr] broadcast engine exceptions! error=" + e.Message); //Correct error invalid BroadCastMessage
            PlayerPrefs.DeleteKey(KEY_BROADCAST_SAVE);
        }

        return null;
    }
    
    /// <summary>
    /// Filter invalid BroadCastMessages
    /// </summary>
    public BroadCastMessage[] MessageFiter(BroadCastMessage[] gameMsgs)
    {
        if (gameMsgs == null)
            return null;
        List<BroadCastMessage> ret = new List<BroadCastMessage>();

        foreach (BroadCastMessage message in gameMsgs)
        {
            if (message.expireTime != 0 && (message.expireTime - TimeUtil.ServerTime) <= 0)
                continue;
            ret.Add(message);
        }
        
        //if the ret.length is not equal gameMsgs.length, save it 
        if (ret.Count != gameMsgs.Length)
        {
            // Passing false writes the list as given without reading the store again, which would
            // otherwise lead back into this filter.
            SaveBroadcastMessage(ret.ToArray(), false);
        }
        return ret.ToArray();
    }
    
    /// <summary>
    /// List version for GetBroadCastMessages
    /// </summary>
    public List<BroadCastMessage> GetBroadCastMessageLists()
    {
        BroadCastMessage[] broadcasts = GetBroadCastMessages();
        List<BroadCastMessage> ret = new List<BroadCastMessage>();
        if (broadcasts == null)
            return ret;
        foreach (BroadCastMessage message in broadcasts)
        {
            ret.Add(message);
        }

        return ret;
    }
    
    /// <summary>
    /// Get Next BroadcastId
    /// </summary>
    /// <returns></returns>
    private int GetNextBroadcastId()
    {
        // The first call stores 1 and returns 0. Later calls return the stored value and increment
        // it, giving 0, 1, 2 and so on. Deleting a message does not lower the counter.
        if (!PlayerPrefs.HasKey(KEY_BROADCAST_MESSAGE_MAX_ID))
        {
            PlayerPrefs.SetInt(KEY_BROADCAST_MESSAGE_MAX_ID, 1);
            return 0;
        }
        int result = PlayerPrefs.GetInt(KEY_BROADCAST_MESSAGE_MAX_ID);
        PlayerPrefs.SetInt(KEY_BROADCAST_MESSAGE_MAX_ID, result + 1);
        return result;
    }

    /// <summary>
    /// Delete Message by id
    /// </summary>
    /// <returns>if delete success return true, otherwise false</returns>
    public bool DeleteBroadCastMessage(int id)
    {
        bool flag = false;
        List<BroadCastMessage> messages = GetBroadCastMessageLists();
        foreach (BroadCastMessage message in messages)
        {
            if (message.id == id)
            {
                // The loop breaks right after Remove, because continuing a foreach over a List
                // after changing it would throw.
                messages.Remove(message);
                flag = true;
                break;
            }
        }
        // Saves and raises onMessageDelete only when a record with that id was found.
        if (flag)
        {
            SaveBroadcastMessage(messages.ToArray(), false);
            if (onMessageDelete != null)
                onMessageDelete(messages);
        }
        
       return flag;
    }
    
    /// <summary>
    /// update message.if id not find, return failed
    /// </summary>
    /// <param name="message">message need update</param>
    /// <returns>if update success return true, otherwise return false</returns>
    public bool UpdateBroadcast(BroadCastMessage message)
    {
        bool exist = false;
        List<BroadCastMessage> messages = GetBroadCastMessageLists();
        for (int i = 0; i < messages.Count; i++)
        {
            if (messages[i].id == message.id)
            {
                messages[i] = message;
                exist = true;
                break;
            }
        }
        if (exist)
        {
            SaveBroadcastMessage(messages.ToArray(), false);
            if (onMessageChange != null)
                onMessageChange(messages);
        }
        return exist;
    }

    public bool SetReadMessage(BroadCastMessage message, bool isRead)
    {
        // The caller's object is changed even when the update then returns false.
        message.alreadyRead = isRead;
        return UpdateBroadcast(message);
    }
    
    public bool MessageItemTaked(BroadCastMessage message)
    {
        message.attachmentsGet = true;
        return UpdateBroadcast(message);
    }

    /// <summary>
    /// Reading also prunes expired messages, so the count never includes them.
    /// </summary>
    public int GetUnReadMessageCount()
    {
        BroadCastMessage[] messages = GetBroadCastMessages();
        if (messages == null)
            return 0;
        int result = 0;
        foreach (BroadCastMessage message in messages)
        {
            if (!message.alreadyRead)
                result++;
        }
        return result;
    }

    public void RequestMessageItem(BroadCastMessage message)
    {
        // The message's attachments and time are sent. HandleEmailItemRsp finds the message again
        // by that time.
        GpEmailItemReq req = new GpEmailItemReq();
        req.items.AddRange(message.Attachments);
        req.time = message.time;
        MessageBody reqMsg = new MessageBody();
        reqMsg.gp_email_item_req = req;
        NetworkClient.RequestServer(MessageId.GP_EMAIL_ITEM_REQ, reqMsg,
            BusyIndicator.Mode.Blocked, 1, 15f, false);
    }
}
