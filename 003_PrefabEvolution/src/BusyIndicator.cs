/*
 * Shows a busy dialog while network requests run, in a blocked or non-blocked variant. Create
 * makes one persistent object. Its Awake records the static instance and subscribes to
 * NetworkClient's begin and end events. Each begin with a mode other than None picks the variant
 * through Blocked and raises m_visibleCount, and each end lowers it. UpdateVisible pops the dialog
 * up only after displayDelay seconds, through a pending ShowIndicator Invoke, and closes it when
 * the count reaches zero, so a short request may never show it.
 */
using com.belnera.smash.proto;
using UnityEngine;

public class BusyIndicator : MonoBehaviour
{
	public enum Mode
	{
		Blocked,
		None
	}
	
	public float displayDelay = 0.5f;

	/// <summary>
	/// Starts on the blocked variant.
	/// </summary>
	private bool m_blocked = true;
	/// <summary>
	/// Number of begun requests not yet ended; the dialog should be visible while this is above
	/// zero.
	/// </summary>
	private int m_visibleCount;
	private static BusyIndicator s_instance;
	
	public static void Create ()
	{
		// A call while an instance exists does nothing.
		if (s_instance != null)
			return;
		
		// Adding the component through the constructor runs Awake, which sets s_instance.
		GameObject obj = new GameObject ("BusyIndicator", new System.Type[] {typeof(BusyIndicator)});
		DontDestroyOnLoad (obj);
	}
	
	private bool Blocked {
		set {
			// The old variant is hidden, then visibility is reapplied to the new one, so an open
			// count carries over.
			if (m_blocked == value)
				return;
			
			GameObject curIndicator = GetBusyIndicator (m_blocked);
            NGUITools.SetActive(curIndicator, false);
			m_blocked = value;
			
			GameObject newIndicator = GetBusyIndicator (m_blocked);
			UpdateVisible (newIndicator);
		}
	}
	
	private void Awake ()
	{
		s_instance = this;

		if (NetworkClient.Instance != null) {
			NetworkClient.Instance.onBegin += HandleNetworkClientOnBegin;
			NetworkClient.Instance.onEnd += HandleNetworkClientOnEnd;
		}
	}

	private void OnDestroy ()
	{
		s_instance = null;

		if (NetworkClient.Instance != null) {
			NetworkClient.Instance.onBegin -= HandleNetworkClientOnBegin;
			NetworkClient.Instance.onEnd -= HandleNetworkClientOnEnd;
		}
	}

	private void HandleNetworkClientOnBegin (MessageId msgId, Mode indicatorMode)
	{
		if (indicatorMode != Mode.None) {
			Blocked = (indicatorMode == Mode.Blocked);
			Show (GetLocalizedMsgDesc (msgId));
		}
	}

	private void HandleNetworkClientOnEnd (MessageId msgId, Mode indicatorMode, bool hasMore)
	{
		if (indicatorMode != Mode.None) {
			// With hasMore true the count drops without a visibility update, so the dialog stays
			// up into the next request.
			Hide (!hasMore);
		}
	}

    GameObject GetBusyIndicator(bool blocked)    
    {       
        return ScreenFactory.Instance.LoadElement(blocked ? UIObjects.UIScreen.DialogBusyIndicatorBlocked : UIObjects.UIScreen.DialogBusyIndicatorNoBlock, true);
    }
	
	private GameObject CurrentBusyIndicator  {
        get{ 
            return GetBusyIndicator(m_blocked);
        }
	}

	private void Show (string message, bool updateVisible = true)
	{
		// The count rises before the visibility check, so the first Show starts the delay timer.
		++m_visibleCount;
		UpdateMessage(message);
		if (updateVisible) {
            UpdateVisible(this.CurrentBusyIndicator);
		}
	}
	
	private void Hide (bool updateVisible = true)
	{
		--m_visibleCount;
		if (updateVisible) {
            UpdateVisible(this.CurrentBusyIndicator);
		}
	}
	
	private void UpdateVisible (GameObject indicator)
	{		
        bool visible = m_visibleCount > 0;
        if (visible)
        {
            bool showing = indicator.activeSelf;
            // The check keeps repeated Shows from restarting the delay.
            if (!showing && !IsInvoking("ShowIndicator"))
            { // Show the indicator if our timer hasn't already called it.
                Invoke("ShowIndicator", displayDelay);
            }
        }
        else 
        {
            if (IsInvoking("ShowIndicator")) {
                CancelInvoke("ShowIndicator");
            }
           
            // Closes the screen of the variant selected when the count reaches zero.
            TUIScreenMgr.Instance.CloseScreen( m_blocked ? UIObjects.UIScreen.DialogBusyIndicatorBlocked : UIObjects.UIScreen.DialogBusyIndicatorNoBlock, false, null);
        }
	}

    void ShowIndicator()
    {
        GameObject indicator = this.CurrentBusyIndicator;
        TUIScreenMgr.Instance.PopUpScreen(m_blocked ? UIObjects.UIScreen.DialogBusyIndicatorBlocked : UIObjects.UIScreen.DialogBusyIndicatorNoBlock, true);
        indicator.GetComponent<DialogCommunication>().PlayShow();
    }

    private void UpdateMessage(string msg)
    {
        GameObject indicator = this.CurrentBusyIndicator;
        Transform label = indicator.transform.FindChild("BusyIndicator/LabelMessage");
        if (label == null)
        {
            return;
        }
        label.GetComponent<UILabel>().text = msg;
    }

	public static bool IsShowingBlockedIndicator ()
	{
		if (s_instance == null)
			return false;
		
		if (s_instance.m_blocked) {
			// A pending ShowIndicator counts as showing, so callers see the indicator during the
			// delay.
			if (s_instance.CurrentBusyIndicator.activeInHierarchy || s_instance.IsInvoking("ShowIndicator")) {
				return true;
			}
		}
		
		return false;
	}
	
	public static bool IsShowingUnblockedIndicator ()
	{
		if (s_instance == null)
			return false;
		
		if (!s_instance.m_blocked) {
            if (s_instance.CurrentBusyIndicator.activeInHierarchy || s_instance.IsInvoking("ShowIndicator"))
            {
				return true;
			}
		}
		
		return false;
	}
	
	public static string GetLocalizedMsgDesc (MessageId messageId)
	{
		// The key is MSG_ followed by the message id's name; if the lookup returns the key itself,
		// the text falls back to MSG_COMMON.
		string textID = "MSG_" + messageId;
		string localizedText = Localization.Localize (textID);
		if (localizedText == textID)
		{
			localizedText = Localization.Localize ("MSG_COMMON");
		}
		return localizedText;
	}

}
