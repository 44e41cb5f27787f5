/*
 * Keeps a stack of menu names for the UIMenu children under AnchorRight and shows only the menu on
 * top. Awake collects and hides those children, then pushes the main menu. Push and Pop change the
 * stack. Switch hides the current menu, shows and places the new one, and shows the back button
 * only below the root. Escape pops one level, and at the root it hides the whole manager object.
 */
using UnityEngine;
using System.Collections;

public class UIMenuMgr : MonoBehaviour {


	private static UIMenuMgr s_instance;
	private Hashtable _menuTable = new Hashtable();
	private Stack _menuPath = new Stack();
	
	public string mainMenu;	
	public GameObject backButton;
	
	private GameObject _currentMenu;
	private Vector3 _menuPosition;
	
	public static UIMenuMgr Instance {
		get {
			return s_instance;
		}
	}

	void Awake()
	{
		InitAllMenus();
		s_instance = this;
	}
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (!UIMenuMgr.Instance.Pop())
			{
				NGUITools.SetActive(this.gameObject, false);
			}
				
		}
	}
	
	private void InitAllMenus()
	{
		Transform parent_tran ;
		parent_tran = transform.FindChild("AnchorRight");
		
		int childNumber = parent_tran.childCount;
		for(int i = 0; i < childNumber; ++i)
		{
			Transform tran = parent_tran.GetChild(i);
			if (tran == null) continue;
			UIMenu menu = tran.GetComponent<UIMenu>();
			if (menu == null) continue;
			
			//挂在AnchorRight上的所有UIMenu，只有一个处于打开状态（就是CurrentMenu），其他都隐藏
			_menuTable.Add(tran.name, tran.gameObject);
			Debug.Log("Menu[" + tran.name + "] added");
			NGUITools.SetActive(tran.gameObject, false);
		}
		
		GameObject mainMenuObj = GetMenu(mainMenu);
		if (mainMenuObj)
		{
			// The main menu's local y and z are reused for every menu that Switch places.
			_menuPosition = mainMenuObj.transform.localPosition;
			Push(mainMenu);
		}
	}
	
	public bool Push(string menu)
	{
		// The name is pushed before Switch, so the back button sees the new depth; it stays on the
		// stack even if Switch fails.
		_menuPath.Push(menu);
		return Switch(menu);
	}
	
	public bool Pop()
	{
		// The root entry is never popped, so false means only the main menu is left.
		if (_menuPath.Count <= 1)
			return false;

		_menuPath.Pop(); //pop current menu
		string menu = _menuPath.Peek() as string; //top one is parent one
		return Switch(menu);
	}
	
	public void Clear()
	{
		_menuPath.Clear();
		Push(mainMenu);
	}
	
	public GameObject GetMenu(string menu)
	{
		return _menuTable[menu] as GameObject;
	}

	public bool Switch(string menu)
	{
		if (_currentMenu)
		{
			NGUITools.SetActive(_currentMenu, false);
			_currentMenu = null;
		}
		
		GameObject menuObj = GetMenu(menu);
		if (!menuObj ) 
		{
			return false;
		}
		
		NGUITools.SetActive(menuObj, true);
		menuObj.transform.localPosition = CaculateMenuPosition(menuObj.transform);
		_currentMenu = menuObj;
		
		if (backButton)
			NGUITools.SetActive(backButton, _menuPath.Count > 1);
		
		return true;
	}
	
	private Vector3 CaculateMenuPosition(Transform menuObjTrans)
	{
		// Aligns the menu's right edge with the anchor: a width of 300 gives x = -307.
		return new Vector3(-NGUIMath.CalculateRelativeWidgetBounds(menuObjTrans).size.x - 7.0f, 
			                 _menuPosition.y, 
			                 _menuPosition.z);
	}
}  
