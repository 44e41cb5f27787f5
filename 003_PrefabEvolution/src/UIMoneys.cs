/*
 * Shows the player's soft currency with thousands separators. It subscribes to resource changes
 * while enabled and unsubscribes on disable, and only soft-currency changes refresh the label.
 */
using UnityEngine;
using com.belnera.smash.proto;

// 재화 - 현재 재화 표시 UI Component.
// - 현재 화폐양만 표시
public class UIMoneys : MonoBehaviour {
    public UILabel m_uiCrystalCount;

    void OnEnable()
    {
        // Paired with the removal in OnDisable, so a disabled object gets no change callbacks.
        PlayerDataMgr.Instance.onResourceChanged += HandleResourceChanged;

        Refresh();
    }

    void OnDisable()
    {
        PlayerDataMgr.Instance.onResourceChanged -= HandleResourceChanged;
    }

    private void HandleResourceChanged(ResourceType resType, int resOldValue, int resNewValue)
    {
        switch (resType)
        {
            case ResourceType.SOFT_CURRENCY:
                RefreshCrystalCount();
                break;
        }
    }


    // ---

    // 현재 표시상황을 갱신시킨다.
    public void Refresh()
    {
        RefreshCrystalCount();
    }

    // 크리스탈 3자리 콤마 구분하여 반환
    public string DividStringWithComma(int crystal)
    {
        // N을 사용하면 3자리씩 , 로 얼마나 끊을지 확장이가능하다
        string strTemp= string.Empty;       
        // Example: 1234567 formats as "1,234,567.00", and dropping the last three characters
        // leaves "1,234,567"; this relies on the culture giving a one-character decimal separator
        // and two decimals.
        strTemp = string.Format("{0:N}",crystal);

        // 맨 끝의 . NumberFormatInfo.CurrentInfo.NumberDecimalSeparator 제거 
        strTemp = strTemp.Remove(strTemp.Length-3);
        return strTemp;
    }

    private void RefreshCrystalCount()
    {
        // With no label assigned, refreshing does nothing.
        if (m_uiCrystalCount != null)
        {
            string strTemp = string.Empty;
            int iCrystal = PlayerDataMgr.Instance.SoftCurrency;            
            strTemp = DividStringWithComma(iCrystal);
            m_uiCrystalCount.text = string.Empty + strTemp;
        }
    }

    public void SetShown()
    {
        this.gameObject.SetActive(true);
    }

    public void SetHidden()
    {
        this.gameObject.SetActive(false);
    }
}
