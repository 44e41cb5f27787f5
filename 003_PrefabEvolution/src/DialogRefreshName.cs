/*
 * On enable, plays the pop-in effect and rolls a random name: ids 1 to 56 and 1 to 58 are combined
 * into one integer, exposed by NickName and formatted into the label.
 */
using com.belnera.smash.proto;
using System;
using UnityEngine;

public class DialogRefreshName : MonoBehaviour
{
    private int m_name;
    public UILabel nameLabel;

     public int NickName
    {
        get { return m_name; }
    }
    void OnEnable()
    {
        DialogPopEffect.Instnce.PopupEffect(this.gameObject);
        RefreshName();
    }

    void RefreshName()
    {
        int firstId = UnityEngine.Random.Range(1, 57);
        int secondId = UnityEngine.Random.Range(1, 59);
        m_name = InitMonsterObject.FormatUserNameInteger(firstId,secondId);
        nameLabel.text = InitMonsterObject.FormatToName(m_name);
    }
}
