/*
 * Shows the combo input sequences that still fit what the player has typed, one row of direction
 * icons per combo key. OnAddSequence receives the matching full keys and the typed prefix. For
 * each key it keeps a CombosetCfgUI row in comboObjDic, adds the newest direction icon, and shows
 * a half-transparent preview of the next direction. Clear(List) drops rows whose keys no longer
 * match, OnClear tears every row down, and OnRemoveSequence trims the oldest icon from each row.
 * Every change repositions the row grids, comboSequencesRoot's grid and any grid or table above
 * this panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ComboPanel :  MonoBehaviour
{
	public Transform comboSequencesRoot;
	public GameObject comboSequenceItem;
	public GameObject sequenceItem;
	private GameObject destoryGameObj;
	/// <summary>
	/// Keys are combo strings of direction digits. Each value owns one row GameObject under
	/// comboSequencesRoot and is removed from here whenever that row is destroyed.
	/// </summary>
	private Dictionary<string,CombosetCfgUI>  comboObjDic = new Dictionary<string, CombosetCfgUI>();
	public UITableForBuff parentTable;
	/// <summary>
	/// An instance field rather than a static one, so it can only be read through a reference to
	/// this component.
	/// </summary>
	private ComboPanel m_instance; 
	public ComboPanel instance
	{
		get {return m_instance;}
	}

	void Awake()
	{
		m_instance = this;
	}
	
	void Start ()
	{
		// Removes any rows left under the root before the first sequence arrives.
		Clear(comboSequencesRoot);
	}
	void OnDestory()
	{

	}

	private void CreatComboSquenceUI( List<AttackDirection> attackSequence)
	{
		if(null == attackSequence || attackSequence.Count == 0) {Clear(comboSequencesRoot); return;}
	}
	private GameObject CreatComboSequenceObj(int index)
	{
		// Assigning transform.parent keeps the world transform, so local position and scale are
		// reset afterwards to sit cleanly in the grid.
		GameObject tmpObj = UnityEngine.Object.Instantiate(comboSequenceItem)as GameObject;
		Transform tmptransform = tmpObj.transform;
		tmptransform.parent = comboSequencesRoot;
		tmptransform.localPosition = Vector3.zero;
		tmptransform.localScale = new Vector3(1,1,1);
		comboSequencesRoot.GetComponent<UIGridForBuff>().Reposition();
		return tmpObj;
	}

	/// <summary>
	/// directionValue must be one decimal digit, or int.Parse throws. The name is zero-padded, so
	/// index 3 gives Sequence_0003, and the preview's 9999 gives a name that compares after every
	/// real icon.
	/// </summary>
	private GameObject CreatSequenceObj(Transform root,char directionValue,int index,bool isIllusory)
	{
		GameObject tmpObj = UnityEngine.Object.Instantiate(sequenceItem)as GameObject;
		tmpObj.name = "Sequence_" + index.ToString("0000");
		Transform tmptransform = tmpObj.transform;
		tmptransform.parent = root;
		tmptransform.localPosition = Vector3.zero;
		tmptransform.localScale = new Vector3(70,70, 1);
		UISprite tmpSprite = tmpObj.GetComponent<UISprite>();
		// Example: the char '2' becomes the string "2", then the int 2, then the AttackDirection
		// with value 2.
		AttackDirection direction = (AttackDirection)(int.Parse(directionValue.ToString()));

		string sprieName = UIObjects.Instance.attackSpriteCfg.GetSpriteName(direction);
		tmpSprite.spriteName = sprieName;
		if(isIllusory)
		{
			tmpSprite.alpha = 0.5f;
		}
		// The row is repositioned first, then the outer grid, then the containers above this
		// panel, because a wider row changes every enclosing layout.
		root.GetComponent<UIGridForBuff>().Reposition();
		comboSequencesRoot.GetComponent<UIGridForBuff>().Reposition();
		RePositionParent();
		return tmpObj;
	}

	public class CombosetCfgUI
	{
		public int comboIndex = 0;
		public GameObject parent = null;
		public int sequenceIndex = 0;
		public List<GameObject> sequenceObjList = new List<GameObject>();
		public GameObject illusoryGameobjc = null;
	}

	
	/// <summary>
	/// Each key must start with attackSequence and be at least as long, or Substring throws.
	/// Example: typed "12" and key "1234". An existing row gets icon '2' (index Length-1) and
	/// preview '3' (index Length). A new row gets icons '1' and '2' plus preview '3'.
	/// </summary>
	private void OnAddSequence(List<string> keys,string attackSequence)
	{
		if(null == keys || keys.Count == 0)return;
		List<string> matchKeys = new List<string>();
		foreach (string key in keys)
		{
			if(key.Length != attackSequence.Length)
			{
				// Keys that share the same next direction are deduplicated: only the first one is
				// processed, and the rest skip the whole loop body. Keys exactly as long as the
				// input are never deduplicated.
				string tmpC = key.Substring(attackSequence.Length,1);
				if(matchKeys.Contains(tmpC))continue;
				matchKeys.Add(tmpC);
			}

			if(comboObjDic.ContainsKey(key))
			{
				CombosetCfgUI temp = comboObjDic[key];
				// The old preview is removed before the new real icon is added, so the fresh
				// preview ends up after it.
				if(temp.illusoryGameobjc != null)
				{
					DestroyImmediate(temp.illusoryGameobjc);
					temp.illusoryGameobjc = null;
				}
				GameObject _object = CreatSequenceObj(temp.parent.transform,char.Parse( key.Substring(attackSequence.Length -1,1)),temp.sequenceIndex,false);
				if(key.Length != attackSequence.Length)
				{
					GameObject _illObject = CreatSequenceObj(temp.parent.transform,char.Parse( key.Substring(attackSequence.Length,1)),9999,true);
					temp.illusoryGameobjc = _illObject;
				}
				temp.sequenceIndex ++;
				temp.sequenceObjList.Add(_object);
			}
			else
			{
				CombosetCfgUI temp = new CombosetCfgUI();
				temp.parent = CreatComboSequenceObj(temp.comboIndex);
				temp.comboIndex ++;

				for (int i = 0; i < attackSequence.Length; i++) 
				{
					GameObject _object = CreatSequenceObj(temp.parent.transform,char.Parse( key.Substring(i,1)),temp.sequenceIndex,false);
					temp.sequenceObjList.Add(_object);
				}
				if(key.Length != attackSequence.Length)
				{
					GameObject _illObject = CreatSequenceObj(temp.parent.transform,char.Parse( key.Substring(attackSequence.Length,1)),9999,true);
					temp.illusoryGameobjc = _illObject;
				}
				temp.sequenceIndex ++;
				comboObjDic.Add(key,temp);
			}
		}
		// Any row whose key is not in this call's list is destroyed, so only the still-matching
		// combos remain.
		Clear(keys);
	}

	/// <summary>
	/// Removes the oldest icon from each row and skips rows that are already empty. The row objects
	/// themselves stay.
	/// </summary>
	private void OnRemoveSequence()
	{
		foreach (var item in comboObjDic) 
		{
			List<GameObject> _obj = item.Value.sequenceObjList ;
			if(_obj.Count == 0)continue;
			DestroyImmediate(_obj[0]);
			_obj.RemoveAt(0);
		}
	}

	private void Clear(List<string> comboObjDicKey)
	{
		
		// Keys are collected first, because removing from a Dictionary while enumerating it
		// throws.
		List<string> removeKey = new List<string>();
		foreach (var item in comboObjDic) 
		{
			if(comboObjDicKey.Contains(item.Key))continue;
			removeKey.Add(item.Key);
			DestroyImmediate(item.Value.parent);
		}
		foreach (string _key in removeKey) 
		{
			comboObjDic.Remove(_key);
		}

		comboSequencesRoot.GetComponent<UIGridForBuff>().Reposition();
	}

	/// <summary>
	/// When isMatch is false, every row is destroyed. When it is true, the row for key scales to
	/// 1.4x while its icons fade over 0.1 s and is destroyed after that. Every other row is
	/// destroyed at once. The dictionary is emptied in both cases.
	/// </summary>
	private void OnClear(string key,bool  isMatch)
	{
		if(isMatch == false)
		{
			foreach (var item in comboObjDic) 
			{
				DestroyImmediate(item.Value.parent);
			}
			comboObjDic.Clear();
			return;
		}
		else
		foreach (var item in comboObjDic) 
		{
			if(item.Key.Equals(key))
			{
				float tweenT = 0.1f;
				GameObject tempObj = item.Value.parent;
				TweenScale.Begin(tempObj, tweenT, Vector3.Scale(tempObj.transform.localScale, new Vector3(1.4f, 1.4f, 1)));
				foreach(GameObject _tempObj in item.Value.sequenceObjList)	
				{
					TweenAlpha.Begin(_tempObj, tweenT,0);
				}
				// Only one row can wait for delayed deletion at a time, because destoryGameObj
				// holds a single reference.
				destoryGameObj = tempObj;
				// Invoke looks the method up by its name string, so renaming DestoryObj breaks
				// this call without a compile error.
				Invoke("DestoryObj",tweenT);
			}
			else
			DestroyImmediate(item.Value.parent);
		}
		comboObjDic.Clear();
		comboSequencesRoot.GetComponent<UIGridForBuff>().Reposition();
	}

	private void DestoryObj()
	{
		// The Unity null check also covers a row that was already destroyed elsewhere.
		if(destoryGameObj == null)return;
		DestroyImmediate(destoryGameObj);
		destoryGameObj = null;
		comboSequencesRoot.GetComponent<UIGridForBuff>().Reposition();
	}

	void RePositionParent()
	{

		 // The panel's parent may be a grid, a table or neither. The table only gets a flag, so it
		 // lays itself out on its next update.
		 UIGridForBuff _grid = transform.parent.GetComponent<UIGridForBuff>();
		if(_grid != null)
			_grid.Reposition();
		UITableForBuff  _table = transform.parent.GetComponent<UITableForBuff >();
		if(_table != null)
			_table.repositionNow = true;
	}




	private void  Clear(Transform root)
	{
		int count = root.childCount;
		if(count == 0)return ;
		// Children are walked back to front, so each index stays valid while DestroyImmediate
		// removes children at once.
		for (int i = count -1; i >=0; i--) 
		{
			GameObject tempChild= root.GetChild (i).gameObject;
			DestroyImmediate(tempChild);
		}
		RePositionParent();
	}


}
