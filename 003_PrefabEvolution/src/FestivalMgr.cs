/*
 * A lazily created singleton turns a festival response into a message box. A failed answer or a
 * missing body is logged and dropped, a blank code shows nothing, and a code that fails to parse
 * as JSON is logged instead of shown.
 */
using System;
using LitJson;
using com.belnera.smash.proto;

/// <summary>
/// Shows the festival the server announces. The answer's code is a FestivalData in JSON.
/// </summary>
public class FestivalMgr
{
    private static FestivalMgr s_instance = null;

    private FestivalMgr()
    {
    }

    public static FestivalMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new FestivalMgr();
            }
            return s_instance;
        }
    }

    public void HandleFestivalRsp(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.gp_festival_rsp == null)
        {
            CLog.LogWarning("Festival rsp error: " + msg.head.error_code);
            return;
        }
        string code = msg.body.gp_festival_rsp.code;
        if (string.IsNullOrEmpty(code))
        {
            return;
        }

        FestivalData festival;
        // The parse error is caught here, so a malformed code ends in a warning and does not
        // propagate out of the message handler.
        try
        {
            festival = JsonMapper.ToObject<FestivalData>(code);
        }
        catch (Exception e)
        {
            CLog.LogWarning("Invalid festival data: " + e.Message);
            return;
        }
        CLog.Log(festival.ToString());
        MessageBox.Show(festival.content, festival.title);
    }
}
