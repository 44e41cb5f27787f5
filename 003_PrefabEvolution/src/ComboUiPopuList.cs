/*
 * Fills a UIPopupList with combo names once at Start, taken either from every ComboType enum value
 * or from the combo set held by the AnimMgr. Awake stores the instance in a static, so when
 * several exist the one that woke last is returned.
 */
using UnityEngine;
using System.Collections.Generic;
public class ComboUiPopuList : MonoBehaviour
{
    public UIPopupList populist;
    public AnimMgr animmgr;
    public bool byComboType = false;
    private static ComboUiPopuList m_instance;
    public static ComboUiPopuList Instance
    {
        get
        {
            return m_instance;
        }
    }
    void Awake ()
    {
        m_instance = this;
    }
    void Start()
    {
        List<string> items = new List<string>();

        //游戏枚举
        if( byComboType == true )
		{
			foreach(ComboType i in System.Enum.GetValues(typeof(ComboType)))
			{
				items.Add(i.ToString());
			}
		}
		else
        {
            //游戏自定义
            ComboSetConfiguration comboSet = animmgr.comboSet;
            if (comboSet != null)
            {
                for (int i = 0; i < comboSet.combos.Length; i++)
                {
                    // Keeps only the text after the last underscore, so a name "a_b_c" shows as
                    // "c" and a name with no underscore shows whole.
                    string[] seqenceName = comboSet.combos[i].LocalizedName.Split('_');
                    string comboText = seqenceName[seqenceName.Length - 1];
                    items.Add(comboText);
                }
            }
        }
        populist.items = items;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
