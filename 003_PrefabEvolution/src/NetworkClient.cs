/*
 * Sends protobuf requests to the game server over HTTP one at a time and feeds each reply into
 * MessageDispatcher. Static RequestServer calls queue a RequestInfo; Update dequeues one whenever
 * the state machine is Idle, and RequestServerImmediately moves it to Requsting and starts the
 * WaitForRequest coroutine. That coroutine can encrypt the body, stamps the head with the
 * sequence, user and session ids, runs SmartRequest's retry loop, parses the MessagePackage reply
 * and dispatches each message. A failed request goes to a per-message error handler or onError,
 * which may move the machine to ErrorHandling, where the queue stays blocked until OnErrorIgnored
 * or RequestServerAgain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
using Stateless;
using System.Threading;
using com.belnera.security.wisper;
using com.belnera.smash.proto;
using ProtoBuf;

public class NetworkClient : MonoBehaviour {
    /// <summary>
    /// Holds everything needed to send a request again; error callbacks receive one built from the
    /// unencrypted body, so a retry encrypts it afresh.
    /// </summary>
    public class RequestInfo {
        public MessageId msgId;
        public MessageBody msgBody;
        public bool encrypt;
        public BusyIndicator.Mode indicatorMode;
        public int retryCount;
        public float timeout;

        public RequestInfo(MessageId messageId, MessageBody body,
                           bool encrypt, BusyIndicator.Mode indicatorMode,
                           int retryCount, float timeout)
        {
            msgId = messageId;
            msgBody = body;
            this.encrypt = encrypt;
            this.indicatorMode = indicatorMode;
            this.retryCount = retryCount;
            this.timeout = timeout;
        }
    }
    
    public const string PROMPT_NETWORK_ERROR_RETRY_MSG = "prompt_NetworkErrorRetry_Msg";
    public const string USER_ID_KEY                    = "userId";
    public const string SESSION_ID_KEY                 = "sessionId";
    /// <summary>
    /// WaitForRequest turns any retry count of zero or less into this value, so at least one
    /// attempt is made.
    /// </summary>
    public const int    RETRY_DEFAULT                  = 1;
    /// <summary>
    /// Seconds of real time allowed per attempt; a timeout of zero or less turns the manual timeout
    /// off in SmartRequest.
    /// </summary>
    public const float  TIMEOUT_DEFAULT                = 15f;
    const float REQUEST_RETRY_INTERVAL = 1f;
    const string TIMEOUT_ERROR_MSG = "Manual timeout.";
    const string INTERNET_NOT_REACHABLE_ERROR_MSG = "Internet not reachable.";
    public const string ERROR_KEY_COMMON     = "Network_Fail_Common";
    public const string ERROR_KEY_COMMIE_FIGHT     = "Network_CommitFight_Fail";
    public const string ERROR_KEY_GAME_LOAD = "Network_Game_Load_Fail";

    /// <summary>
    /// Init until Initialize runs, Idle when the queue may send, Requsting while a WaitForRequest
    /// coroutine runs, ErrorHandling after an error callback called OnPromptForError.
    /// </summary>
    public enum State {
        Init = 0,
        Idle,
        Requsting,
        ErrorHandling,
    }
    public enum Trigger {
        Init = 0,
        Request,
        RequestAbort,
        RequestDone,
        RequestAgain,
        PromptError,
        IgnoreError,
    }
    #region Static Members
    static NetworkClient s_instance = null;
    
    /// <summary>
    /// After debugStartTime seconds, a received reply is discarded as a bad request or a bad
    /// response with the given probability; debugDelay waits before each send.
    /// </summary>
    public float debugStartTime = 0f;
    public float debugDelay = 0f;
    public float debugBadRequestRate = 0f;
    public float debugBadResponseRate = 0f;

    #endregion

    #region Events
    public event Action<RequestInfo> onError;              // Callbacks use to do network error handling.
    public event Action<MessageId, BusyIndicator.Mode> onBegin; // Callbacks use to show BusyIndicator.
    public event Action<MessageId, BusyIndicator.Mode, bool> onEnd; // Callbacks use to hide BusyIndicator.
#endregion

    public void RegisterErrorHandler(MessageId msgId, Action<RequestInfo> handler)
    {
        // Dictionary.Add throws if the message id already has a handler, so the old one must be
        // unregistered first.
        m_errorHandlers.Add(msgId, handler);
    }

    public void UnregisterErrorHandler(MessageId msgId, Action<RequestInfo> handler)
    {
        Action<RequestInfo> current;
        // Removes the entry only when it is the handler passed in, so a late unregister cannot
        // drop a newer handler.
        if (m_errorHandlers.TryGetValue(msgId, out current) && current == handler) {
            m_errorHandlers.Remove(msgId);
        }
    }

    public static string s_userName;
	#region Member fields
    EldaNor m_serializer = new EldaNor();
    HashAlgorithm m_digest = new MD5CryptoServiceProvider();
    Queue<RequestInfo> m_msgQueue = new Queue<RequestInfo>();
    /// <summary>
    /// Per-message error handlers; when one exists for a failed request, onError is not raised for
    /// it.
    /// </summary>
    Dictionary<MessageId, Action<RequestInfo>> m_errorHandlers = new Dictionary<MessageId, Action<RequestInfo>>();
	int m_userId;
	string m_sessionId;
	string m_serverAddr;
	RijndaelCrypt m_crypt;
	int m_encryptionMethod;
    /// <summary>
    /// Sequence id sent in each head; Initialize sets it to 0 and replies from the server move it
    /// on.
    /// </summary>
    int m_msgSid;
    StateMachine<State, Trigger> m_sm;
    /// <summary>
    /// m_requestingWWW is the attempt in flight; m_requestedWWW is a finished successful attempt
    /// until WaitForRequest reads and disposes it, and it stays null when every attempt failed.
    /// </summary>
    WWW m_requestingWWW;
    WWW m_requestedWWW;
    string m_requestError;
	#endregion

	#region Mono Private Interface
	void Awake() {
        s_instance = this;
        DontDestroyOnLoad(this.gameObject);
        InitStatemachine();
    }

    void Update() {
        CheckForMsgQueue();
    }

    /// <summary>
    /// Sends at most one queued request per frame and only from Idle, so requests run in FIFO order
    /// without overlap; before Initialize the state is Init and the queue only grows.
    /// </summary>
    void CheckForMsgQueue() {
        if (m_sm.State != State.Idle) {
            return;
        }
        if (m_msgQueue.Count == 0) {
            return;
        }
        var request = m_msgQueue.Dequeue();
        RequestServerImmediately(request, false);
    }
	#endregion

	#region Public Properties
    public static NetworkClient Instance {
      get { return s_instance; }
    }

	public int UserId {
        get { return m_userId; }
	}

    public int EncryptionMethod {
        get { return m_encryptionMethod; }
        set { m_encryptionMethod = value; }
    }

    public byte[] EncryptionKey {
        set { m_crypt = new RijndaelCrypt(value); }
    }

    public int MsgSid {
        get { return m_msgSid; }
    }
	
	public bool IsBusy
    {
        // True while a request or its error handling is in progress, or while anything is still
        // queued.
        get { return m_sm.State == State.Requsting || m_sm.State == State.ErrorHandling || m_msgQueue.Count > 0; }
	}
	#endregion

    #region Public Interface
    public void OnApplicationQuit() {
         // 延迟设置s_instance == null, 让代码有可能在 OnApplicationQuit() 中依然能使用 NetworkClient.
        Invoke("SetInstanceNull", 0.1f);
    }

    public void Initialize(string serverAddress) {
		m_serverAddr = "http://" + serverAddress + "/smashMsg";
        m_userId = PlayerPrefs.GetInt(USER_ID_KEY);
        m_sessionId = PlayerPrefs.GetString(SESSION_ID_KEY);
        m_msgSid = 0;
        m_sm.Fire(Trigger.Init);
    }

    void SetInstanceNull() {
        s_instance = null;
    }

    /// <summary>
    /// Init goes to Idle on Init; Idle to Requsting on Request; Requsting to Idle on RequestAbort
    /// or RequestDone, or to ErrorHandling on PromptError; ErrorHandling to Idle on IgnoreError or
    /// back to Requsting on RequestAgain. Stateless throws when an unpermitted trigger is fired,
    /// which is why callers check CanFire first.
    /// </summary>
    void InitStatemachine() {
        var sm = new StateMachine<State, Trigger>(State.Init);
        sm.Configure(State.Init)
            .Permit(Trigger.Init, State.Idle);
        sm.Configure(State.Idle)
            .Ignore(Trigger.Init)
            .Permit(Trigger.Request, State.Requsting);
        sm.Configure(State.Requsting)
            .Ignore(Trigger.Init)
                .Permit(Trigger.RequestAbort, State.Idle)
                .Permit(Trigger.RequestDone, State.Idle)
                .Permit(Trigger.PromptError, State.ErrorHandling);
        sm.Configure(State.ErrorHandling)
            .Ignore(Trigger.Init)
                .Permit(Trigger.IgnoreError, State.Idle)
                .Permit(Trigger.RequestAgain, State.Requsting);
        m_sm = sm;
    }

    public void OnPromptForError() {
        // Succeeds only in Requsting, the state while WaitForRequest runs its error callbacks;
        // after it, WaitForRequest skips RequestDone and the machine stays in ErrorHandling.
        if (m_sm.CanFire(Trigger.PromptError) == false) {
            CLog.LogWarning("Can not prompt for error in state " + m_sm.State);
            return;
        }
        m_sm.Fire(Trigger.PromptError);
    }

    public void OnErrorIgnored() {
        // Returns the machine from ErrorHandling to Idle so the queue resumes; in any other state
        // it only logs.
        if (m_sm.CanFire(Trigger.IgnoreError) == false) {
            CLog.LogWarning("Can not ignore error in state " + m_sm.State);
            return;
        }
        m_sm.Fire(Trigger.IgnoreError);
    }
    #endregion
    
    #region Network Request
    /// <summary>
    /// Serializes the body, appends its MD5 digest (16 bytes, so a 40-byte body becomes 56 bytes)
    /// and encrypts the whole buffer with the current key, wrapping the result as EncryptedData.
    /// Any failure returns null, which makes WaitForRequest abort the request.
    /// </summary>
    MessageBody EncryptMessageBody(MessageBody body)
    {
        if(body == null) {
            return null;
        }
        byte[] bodyBytes = null;
        using (MemoryStream stream = new MemoryStream())
        {
            m_serializer.Serialize(stream, body);
            bodyBytes = stream.ToArray ();
        }
		if( bodyBytes == null ) {
			return null;
		}
		byte[] hash = m_digest.ComputeHash(bodyBytes);
		if(hash == null) {
			return null;
		}
        byte[] data = new byte[bodyBytes.Length + hash.Length];
        System.Buffer.BlockCopy(bodyBytes, 0, data, 0, bodyBytes.Length);
        System.Buffer.BlockCopy(hash, 0, data, bodyBytes.Length, hash.Length);
        byte[] dataEncrypted = null;
        try {
            dataEncrypted = m_crypt.Encrypt(data);
        } catch(Exception ex) {
            CLog.LogError("RijndaelCrypt encrypt exception: " + ex.Message);
			return null;
        }
		if(dataEncrypted == null) {
			return null;
		}
		return new MessageBody {
            encrypted_data = new EncryptedData {
	            data = dataEncrypted,
            }
        };
    }

    // 改进的网络请求循环，检查常见的网络错误
    IEnumerator SmartRequest(string url, MessageId messageId, byte[] messageData, int tryCount, float timeout)
    {
        // Each attempt is a fresh POST of the same bytes, polled once per frame until it finishes,
        // errors, loses connectivity or times out.
        for (int i = 0; i < tryCount; i++) {
            float beginTime = Time.realtimeSinceStartup;
            WWW www = new WWW (url, messageData);
            m_requestingWWW = www;
            bool interrupted = false;
            while (www.isDone == false && string.IsNullOrEmpty (www.error)) {
                // 检查网络连接
                if (Application.internetReachability == NetworkReachability.NotReachable) {
                    m_requestError = INTERNET_NOT_REACHABLE_ERROR_MSG;
                    // 检查消息是否已经发送，如果消息已经发送，则直接认为请求失败
                    if (www.uploadProgress == 1f) {
                        m_msgSid += 2;
                        i = tryCount;
                    }
                    CLog.LogWarning(string.Format("SmartRequest Error. Msg=\"{0}\", Error=\"{1}\", Try[{2}/{3}].", messageId, m_requestError, i+1, tryCount));
                    www.Dispose ();
                    www = null;
                    m_requestingWWW = null;
                    interrupted = true;
                    // Lost connectivity waits one retry interval before the next attempt, while
                    // the timeout branch below goes on at once.
                    yield return new WaitForSeconds(REQUEST_RETRY_INTERVAL);
                    break;
                }
                // 检查超时
                if (timeout > 0f && Time.realtimeSinceStartup - beginTime >= timeout) {
                    m_requestError = TIMEOUT_ERROR_MSG;
                    // 检查消息是否已经发送，如果消息已经发送，则直接认为请求失败
                    if (www.uploadProgress == 1f) {
                        m_msgSid += 2;
                        i = tryCount;
                    }
                    CLog.LogWarning(string.Format("SmartRequest Timeout. Msg=\"{0}\", Try[{1}/{2}].", messageId, i + 1, tryCount));
                    www.Dispose ();
                    www = null;
                    m_requestingWWW = null;
                    interrupted = true;
                    break;
                }
                yield return null;
            }
            if (interrupted) {
                continue;
            }
            // Reached when the poll loop ended by itself; an error or an unfinished transfer
            // counts as a failed attempt and waits one interval.
            if (www.isDone == false || string.IsNullOrEmpty(www.error) == false) {
                m_requestError = www.error;
                CLog.LogWarning(string.Format("SmartRequest Error. Msg=\"{0}\", Error=\"{1}\", Try[{2}/{3}].", messageId, m_requestError, i + 1, tryCount));
                www.Dispose ();
                www = null;
                m_requestingWWW = null;
                yield return new WaitForSeconds(REQUEST_RETRY_INTERVAL);
            } else {
                // On success the WWW is handed to WaitForRequest through m_requestedWWW and no
                // further attempts run.
                m_requestingWWW = null;
                m_requestedWWW = www;
                break;
            }
        }
    }

    IEnumerator WaitForRequest(MessageId messageId, MessageBody body,
                               bool encrypt, BusyIndicator.Mode indicatorMode,
                               int retryCount, float timeout)
    {
        // Without Initialize there is no address; the request is aborted back to Idle without
        // onBegin, onEnd or any error handler.
        if (string.IsNullOrEmpty(m_serverAddr) == true) {
            CLog.LogError("NetworkClient not initialized!");
            m_sm.Fire(Trigger.RequestAbort);
            yield break;
        }
        if (retryCount <= 0) {
            retryCount = RETRY_DEFAULT;
        }

        bool hasValidResponse = false;
        MessageHead head = new MessageHead {
            sid = m_msgSid,
            message_id = messageId,
        };
        // Kept so error callbacks receive the plain body rather than the encrypted one.
        MessageBody originalBody = body;
        // Encryption needs both the flag and a key set through EncryptionKey; without a key the
        // body goes out plain and head.encryption stays unset.
        if (encrypt == true && m_crypt != null && body != null) {
            MessageBody encryptedBody = EncryptMessageBody(body);
            if (encryptedBody == null) {
                CLog.LogError(string.Format("Failed to encrypt message: messageId={0}, encryptionMethod={1}", messageId, m_encryptionMethod));
                m_sm.Fire(Trigger.RequestAbort);
                yield break;
            }
            body = encryptedBody;
            head.encryption = m_encryptionMethod;
        }

        if (onBegin != null) {
            onBegin(messageId, indicatorMode);
        }
        // A user id of 0 is left off the head.
        if (m_userId != 0) {
            head.user_id = m_userId;
        }
        if (m_sessionId != null) {
            head.session_id = m_sessionId;
        }
		Message reqMsg = new Message {
			head = head,
		};
		if( body != null ) {
			reqMsg.body = body;
		}
        MemoryStream serializeStream = new MemoryStream();
        m_serializer.Serialize(serializeStream, reqMsg);
        byte[] message = serializeStream.ToArray();
        
        if (debugDelay > 0f) {
            yield return new WaitForSeconds (debugDelay);
        }
        
		// Waits for the whole retry loop; afterwards m_requestedWWW is null if every attempt
		// failed.
		yield return StartCoroutine( SmartRequest( m_serverAddr, messageId, message, retryCount, timeout ) );

        // Debug simulate bad request.
        if (debugBadRequestRate > 0f && Time.realtimeSinceStartup > debugStartTime && UnityEngine.Random.value < debugBadRequestRate) {
            CLog.LogWarning("NetworkClient debug bad request.");
        } else if (m_requestedWWW == null) {
            // Network error.
            CLog.LogWarning(string.Format("NetworkClient request server failed. Msg=\"{0}\", Error=\"{1}\".", messageId, m_requestError));
        } else {
            MessagePackage response = null;
            // Debug simulate bad response.
            if (debugBadResponseRate > 0f && Time.realtimeSinceStartup > debugStartTime && UnityEngine.Random.value < debugBadResponseRate) {
                CLog.LogWarning("NetworkClient debug bad response.");
            } else {
                // Try parsing the response.
                try {
                    MemoryStream deserializeStream = new MemoryStream(m_requestedWWW.bytes);
                    response = m_serializer.Deserialize(deserializeStream, null, typeof(MessagePackage)) as MessagePackage;
                } catch (Exception ex) {
                    CLog.LogWarning("NetworkClient message parse error: " + ex.Message + "\nServer response data: " + m_requestedWWW.text);
                }
            }
            if (response != null) {
                // We've got a response from server.
                bool isInvalidMessageId = false;
                // Each message updates the sequence id before dispatch; e.g. a reply with sid 7
                // makes the next request send 8. An exception in one message is logged and the
                // rest are still dispatched.
                foreach (Message msg in response.message) {
                    try {
                        if (msg.head.sidSpecified) {
                            m_msgSid = msg.head.sid + 1;
                        }
                        MessageDispatcher.DispatcherMessage(msg);

                        // This error carries the server's expected id in its body; it replaces the
                        // sequence id after dispatch and marks the whole package as failed.
                        if (msg.head.message_id == MessageId.ERROR && msg.head.error_code == ErrorCode.INVALID_MESSAGE_SID) {
                            SyncMessageIdRsp rsp = msg.body.SyncMessageIdRsp;
                            m_msgSid = rsp.msgId;
                            
                            isInvalidMessageId = true;
                        }
                    } catch (Exception ex) {
                        // Handle it but do not break the loop.
                        CLog.LogError(ex.ToString());
                    }
                }
                // DO NOT treat response with ErrorCode.INVALID_MESSAGE_SID as valid response
                if (isInvalidMessageId == false) {
                    hasValidResponse = true;
                } else {
                    hasValidResponse = false;
                }
            }
            // Disposed after parsing, whether or not parsing succeeded.
            m_requestedWWW.Dispose ();
            m_requestedWWW = null;
        }
        
        if (onEnd != null) {
            // Tells listeners whether the next queued request uses the same indicator mode, e.g.
            // true for two Blocked requests in a row.
            bool hasMore = m_msgQueue.Count > 0 && m_msgQueue.Peek().indicatorMode == indicatorMode;
            onEnd(messageId, indicatorMode, hasMore);
        }
        // A network failure, an unparsable reply or a sid resync all land here; a handler
        // registered for this message id takes precedence over onError, and only one of them is
        // called.
        if (hasValidResponse == false) {
            Action<RequestInfo> errorHandler;
            if (m_errorHandlers.TryGetValue(messageId, out errorHandler) && errorHandler != null) {
                errorHandler(new RequestInfo(messageId, originalBody, encrypt, indicatorMode, retryCount, timeout));
            } else if (onError != null) {
                onError(new RequestInfo(messageId, originalBody, encrypt, indicatorMode, retryCount, timeout));
            }
        }
        // Skipped when an error callback moved the machine to ErrorHandling, which then holds
        // until OnErrorIgnored or RequestServerAgain.
        if (m_sm.CanFire(Trigger.RequestDone)) {
            m_sm.Fire(Trigger.RequestDone);
        }
    }

    void RequestServerQueued(RequestInfo request)
    {
        m_msgQueue.Enqueue(request);
    }

    void RequestServerQueued(MessageId messageId, MessageBody body,
                       bool encrypt, BusyIndicator.Mode indicatorMode,
                       int retryCount, float timeout)
    {
        this.RequestServerQueued(new RequestInfo(messageId, body, encrypt, indicatorMode, retryCount, timeout));
    }

    bool RequestServerImmediately(MessageId messageId, MessageBody body,
                        bool encrypt, BusyIndicator.Mode indicatorMode,
                        int retryCount, float timeout, bool isRetry)
    {
        // A first send needs Idle and a retry needs ErrorHandling; otherwise nothing starts and
        // false is returned.
        Trigger trigger = isRetry ? Trigger.RequestAgain : Trigger.Request;
        if (!m_sm.CanFire(trigger)) {
            return false;
        }
        m_sm.Fire(trigger);
        // The ids are reloaded from PlayerPrefs on every send, so values stored by a login
        // handler, or cleared by ResetGame, take effect on the next request.
        m_userId = PlayerPrefs.GetInt(USER_ID_KEY);
        m_sessionId = PlayerPrefs.GetString(SESSION_ID_KEY);
        this.StartCoroutine(WaitForRequest(messageId, body, encrypt, indicatorMode, retryCount, timeout));
        return true;
    }

    bool RequestServerImmediately(RequestInfo request, bool isRetry)
    {
        if (request == null) {
            return false;
        }
        return this.RequestServerImmediately(request.msgId, request.msgBody, request.encrypt,
            request.indicatorMode, request.retryCount, request.timeout, isRetry);
    }

    /// <summary>
    /// Queues rather than sends; the request goes out from Update once all earlier ones have
    /// finished.
    /// </summary>
    public static void RequestServer(RequestInfo request)
    {
        if (s_instance == null) {
            CLog.LogError("NetworkClient is not initialized!");
            return;
        }
        s_instance.RequestServerQueued(request);
    }

    /// <summary>
    /// Bypasses the queue and succeeds only in ErrorHandling, i.e. after OnPromptForError;
    /// otherwise it returns false.
    /// </summary>
    public static bool RequestServerAgain(RequestInfo request)
    {
        if (s_instance == null) {
            CLog.LogError("NetworkClient is not initialized!");
            return false;
        }
        return s_instance.RequestServerImmediately(request, true);
    }

    public static void RequestServer(MessageId messageId, MessageBody body,
                              	BusyIndicator.Mode indicatorMode = BusyIndicator.Mode.Blocked,
                              	int retryCount = RETRY_DEFAULT, float timeout = TIMEOUT_DEFAULT,
                               	bool encrypt = false)
    {
        if (s_instance == null) {
            CLog.LogWarning("NetworkClient is not initialized!");
            return;
        }
        s_instance.RequestServerQueued(messageId, body, encrypt, indicatorMode, retryCount, timeout);
	}

    public static void RequestServer(MessageId messageId)
    {
        // A request with no body, a blocking indicator, one attempt, a 15-second timeout and no
        // encryption.
        NetworkClient.RequestServer(messageId, null, BusyIndicator.Mode.Blocked, RETRY_DEFAULT, TIMEOUT_DEFAULT, false);
    }
    #endregion
}
