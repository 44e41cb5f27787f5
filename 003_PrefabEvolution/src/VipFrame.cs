/*
 * Every frame, picks a VIP level from the inspector's vipFlag, or from PlayerDataMgr when vipFlag
 * is negative, and acts only when it changes. A level above zero hides normalFrame and clones
 * vipFrames[level - 1] as a child; zero or below shows normalFrame. The clone made earlier is
 * destroyed on each change.
 */
using UnityEngine;

public class VipFrame : MonoBehaviour
{
	public GameObject normalFrame;
	public GameObject[] vipFrames;

    /// <summary>
    /// Vip平台头像
    /// </summary>
    public int depth = 0;
    /// <summary>
    /// 是否Vip
    /// </summary>
    public int vipFlag = -1;


    /// <summary>
    /// 老的VIP标记
    /// </summary>
    private int m_vipFlag;
    /// <summary>
    /// 当前Vip框
    /// </summary>
    private GameObject   m_currentFrame;


	void Update()
	{
		UpdateVIP();
	}
	
	void UpdateVIP()
	{

        // m_vipFlag starts at 0, so an initial level of 0 counts as unchanged and normalFrame
        // keeps its scene state until a non-zero level appears.
        int vipFlagNew = vipFlag >= 0 ? vipFlag 
                            : PlayerDataMgr.Instance.VipFlag;
        //Same
        if (m_vipFlag == vipFlagNew)
        {
            return;
        }

        //change
        m_vipFlag = vipFlagNew;
        if (m_vipFlag > 0)
		{
			if(normalFrame != null)
			{
				NGUITools.SetActive(normalFrame, false);
			}

			ClearFrame();
            // A level above vipFrames.Length shows no VIP frame while normalFrame stays hidden.
            if (m_vipFlag <= vipFrames.Length)
            {
                GameObject vipFrame = vipFrames[m_vipFlag - 1];
                if (vipFrame != null)
                {
                    // The clone gets the template's local scale and the inspector depth, which
                    // needs a UISprite on the template's root.
                    Vector3 localScale = vipFrame.transform.localScale;
					GameObject newVipFrame = NGUITools.AddChild(gameObject, vipFrame);
					//scale donot change property
					newVipFrame.transform.localScale = localScale;
					newVipFrame.GetComponent<UISprite>().depth = depth;
                    m_currentFrame = newVipFrame;
                }
            }
			
		}
		else
		{
			if(normalFrame != null)
			{
				NGUITools.SetActive(normalFrame, true);
			}
            
			ClearFrame();
		}
	}

    /// <summary>
    /// 清空Vip框
    /// </summary>
    void ClearFrame()
    {
        if (m_currentFrame == null)
        {
            return;
        }

        // m_currentFrame is cleared at once so the next change or a repeat call finds nothing to
        // destroy.
        Destroy(m_currentFrame);
        m_currentFrame = null;
    }
	
}
