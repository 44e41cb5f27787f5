///
/// Menu manager system
///
///
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Object = UnityEngine.Object;

/// <summary>
/// Turns the MenuConfiguration tree into a row of menu panels, one panel for each open level, each
/// named menu_&lt;depth&gt; and parented to this object. Clicks, slider moves and controller calls
/// resolve entry names against the tree, remove panels that are deeper than the chosen branch,
/// create the new level's panel, and then refresh the grid layout, the title and the camera.
/// </summary>
public class MenuMgr : MonoBehaviour
{
    /// <summary>
    /// Added in front of each body-part name in the parts list and cut off again by its length when
    /// a part is opened or switched; for example "torso" becomes "Part_torso" and then "torso"
    /// again.
    /// </summary>
    public const string PART_KEY_PREFIX = "Part_";
    /// <summary>
    /// Always the first item of the character radio list. No character index maps to it.
    /// </summary>
    public const string NONE_CHARACTER = "<none>";
    /// <summary>
    /// Listed first in the animation list, and used as the selection when there is neither a
    /// recorded clip nor a default clip.
    /// </summary>
    public const string NONE_ANIMATION = "<none>";
    /// <summary>
    /// Listed first in the stage list, and used as the selection when the current stage index is
    /// out of range.
    /// </summary>
    public const string NONE_STAGE = "<none>";

    /// <summary>
    /// Its root is built into menu_0 in Awake. Radio, logic and slider menus replace the children
    /// lists of their entries at runtime, so that GetMenusAlongPath can resolve the paths of
    /// generated items later.
    /// </summary>
    public MenuConfiguration configuration;

    /// <summary>
    /// Instantiated once for each open level. Items are parented under its "Items/Buttons" child,
    /// and SetFocus reads the UIDraggablePanel on "Items".
    /// </summary>
    public GameObject panelTemplate;
    /// <summary>
    /// Shared by sub-menu and logic items. It needs a UICheckbox and a UILocalize somewhere in its
    /// children.
    /// </summary>
    public GameObject itemTemplate;
    public GameObject buttonTemplate;
    /// <summary>
    /// Used for both radio items and independent checkbox items.
    /// </summary>
    public GameObject radioTemplate;
    public GameObject sliderTemplate;

    /// <summary>
    /// Entry names from the root down to the deepest open menu. The panel at depth d lists the
    /// children of the entry reached by the first d names, so ["Settings"] means menu_0 (the root)
    /// and menu_1 (the children of Settings) are open.
    /// </summary>
    public List<string> currentPath;
    /// <summary>
    /// Index of the controller-focused item inside the panel at currentDepth. It is reset to 0 when
    /// a confirm changes the depth.
    /// </summary>
    public int currentItemIndex;

    /// <summary>
    /// Step added to the 0..1 slider value on each tune call; for example 0.50 becomes 0.52 or
    /// 0.48.
    /// </summary>
    public float sliderTuneDelta = 0.02f;

    public UIDraggableCamera uiCamera;

    /// <summary>
    /// Captured in Start. It is the camera position for the root level, and the y and z used at
    /// every level.
    /// </summary>
    private Vector3 cameraInitPos;
    private UIGrid grid;
    public UILocalize menuTitle;
    public UILocalize menuDescription;

    /// <summary>
    /// Path queued by ScheduleExpand. The next Update expands it and then clears it.
    /// </summary>
    private List<string> _scheduledExpand;
    /// <summary>
    /// The item whose focus indicator is on. SetFocus sets it and clears it; confirm and slider
    /// tuning read it.
    /// </summary>
    private Transform focusedItem;

    /// <summary>
    /// Assigned in Awake, so if more than one instance exists, the last one to wake is the one
    /// returned.
    /// </summary>
    private static MenuMgr s_instance;
    public static MenuMgr Instance
    {
        get { return s_instance; }
    }

    /// <summary>
    /// Number of names in currentPath. 0 means only the root panel is open, and a null path also
    /// counts as 0.
    /// </summary>
    public int currentDepth
    {
        get
        {
            return currentPath == null ? 0 : currentPath.Count;
        }
    }

    void Awake()
    {
        s_instance = this;

        // Awake() is the earliest time to get UIGrid
        grid = GetComponent<UIGrid>();

        // We believe programmer always want to make changes on the configuration1
        // rather that on the items generated at runtime. So generated items are not
        // serialized, to keep the configuration clean.
        Utility.ClearChildren(transform);

        // The root is built with an empty path, so it gets depth 0 and the panel name menu_0.
        currentItemIndex = 0;
        currentPath = new List<string>();
        CreateMenu(configuration.root, currentPath);
    }

    void Start()
    {
        // Start runs after every Awake, so the root panel already exists here. The camera position
        // captured next is where MoveCamearToMenu returns at depth 0.
        UpdateMenuTitleAndDescription(configuration.root);
        cameraInitPos = uiCamera.transform.localPosition;

        // When the first stage becomes available, starts to use it.
        if (CharacterMgr.Instance.CurrentStageIndex == -1)
        {
            CharacterMgr.Instance.CurrentStageIndex = 0;
        }
    }

    /// <summary>
    /// Applies at most one deferred expansion per frame.
    /// </summary>
    void Update()
    {
        CheckForScheduledExpand();
    }

    /// <summary>
    /// Sub-menu and logic items end up here. Checking one opens the clicked entry's level;
    /// unchecking it closes back to the level that lists it.
    /// </summary>
    void OnMenuClick(MenuClickEventArgs args)
    {
        if (args.isChecked)
        {
            Expand(args.path);
        }
        else
        {
            Clospand(args.path);
        }
    }

    /// <summary>
    /// Buttons, radios and checkboxes end up here. The path is resolved to the chain of entries
    /// from the root, and the key of the last entry picks the action. If any name in the path fails
    /// to resolve, the click only logs an error.
    /// </summary>
    void OnButtonClick(ButtonClickEventArgs args)
    {
        // Do the checked/unchecked updates.
        MenuEntry[] relatedMenus = GetMenusAlongPath(args.path);
        if (relatedMenus == null || relatedMenus.Length == 0)
        {
            Debug.LogError("Invalid path: " + args.path);
            return;
        }

        // Do it logic.
        MenuEntry current = relatedMenus[relatedMenus.Length - 1];
        DoButtonClickLogic(current, args.path, args);
    }

    /// <summary>
    /// Slider items built by CreateLightsMenu carry the light name as their key. A key that matches
    /// no light changes nothing.
    /// </summary>
    void OnSliderItemChange(SliderChangeEventArgs args)
    {
        // NOTE:
        // The Slider's key is set to the name of corresponding light.
        UICommonLightSlider.OptionLightCfg lightCfg = LightMgr.Instance.GetLight(args.key);
        if (lightCfg != null)
        {
            LightMgr.SetLightScale(lightCfg, args.sliderValue);
            return;
        }
    }

    //
    // Create menu and add items
    //

    void CreateMenu(MenuEntry menu, List<string> path)
    {
        // Builds the panel at depth path.Count. Only a Menu entry with children gets a panel here;
        // a Logic entry is handed to DoLogic, which builds its own panel from runtime data; an
        // empty Menu, a null entry or any other type creates nothing.
        if (menu == null)
        {
            return;
        }

        // Only normal menu and logic can be created first.
        if (menu.type == MenuEntryType.Menu)
        {
            if (menu.children.Count == 0)
            {
                return;
            }
        }
        else if (menu.type == MenuEntryType.Logic)
        {
            DoLogic(menu, path);
            return;
        }
        else
        {
            return;
        }

        // Create a panel for the menu.
        int currentDepth = path.Count;
        // The panel depth equals the path length: the root's children go into menu_0, and an entry
        // at path [A] gets menu_1.
        Transform itemRoot = CreateMenuPanel(currentDepth);
        if (itemRoot == null)
        {
            return;
        }

        // Generate items for the menu.
        for (int i = 0; i < menu.children.Count; i++)
        {
            // Each item gets its own copy of the parent path plus its own name, so items never
            // share one list.
            List<string> itemPath = new List<string>(path);
            itemPath.Add(menu.children[i].name);

            GameObject createdItem = CreateMenuItem(i, menu.children[i], itemPath, itemRoot);
            if (createdItem != null)
            {
                // Called only for items that were actually created, so their initial check states
                // can be set from the scene.
                OnMenuItemCreated(menu.children[i], itemPath, createdItem);
            }
        }
    }

    /// <summary>
    /// Replaces menu.children with one Radio entry per item name, all sharing the given key, so a
    /// later click path such as [..., name] resolves and is dispatched by that key. The item whose
    /// name equals selection starts checked; a null or unmatched selection leaves all items
    /// unchecked.
    /// </summary>
    Transform CreateRadioMenu(MenuEntry menu, List<string> path, string[] items, string selection, string key)
    {
        if (menu == null)
        {
            return null;
        }

        int currentDepth = path.Count;
        Transform itemRoot = CreateMenuPanel(currentDepth);
        if (itemRoot == null)
        {
            return null;
        }

        // Clearing first stops repeated openings from stacking duplicate entries.
        menu.children.Clear();

        for (int i = 0; i < items.Length; i++)
        {
            string name = items[i];
            List<string> itemPath = new List<string>(path);
            itemPath.Add(name);

            MenuEntry entry = new MenuEntry();
            entry.name = name;
            entry.type = MenuEntryType.Radio;
            entry.key = key;
            entry.children = new List<MenuEntry>();
            menu.children.Add(entry);

            GameObject createdItem = CreateMenuItemRadio(i, entry, itemPath, itemRoot);
            if (createdItem == null)
            {
                continue;
            }

            if (selection == name)
            {
                UICheckbox checkbox = createdItem.GetComponent<UICheckbox>();
                checkbox.startsChecked = true;
            }

            OnMenuItemCreated(entry, itemPath, createdItem);
        }

        return itemRoot;
    }


    /// <summary>
    /// Picks the item builder by entry type. An unknown type returns null, and the callers skip it.
    /// </summary>
    GameObject CreateMenuItem(int index, MenuEntry child, List<string> path, Transform itemRoot)
    {
        switch (child.type)
        {
            case MenuEntryType.Menu:
                return CreateMenuItemMenu(index, child, path, itemRoot);

            case MenuEntryType.Button:
                return CreateMenuItemButton(index, child, path, itemRoot);

            case MenuEntryType.Slider:
                return CreateMenuItemSlider(index, child, path, itemRoot);

            case MenuEntryType.Logic:
                return CreateMenuItemLogic(index, child, path, itemRoot);

            case MenuEntryType.Radio:
                return CreateMenuItemRadio(index, child, path, itemRoot);

            case MenuEntryType.Checkbox:
                return CreateMenuItemCheckbox(index, child, path, itemRoot);
        }

        return null;
    }

    /// <summary>
    /// Toggleable item for a sub-menu. radioButtonRoot groups it with its sibling items in the same
    /// panel, so checking one unchecks the others.
    /// </summary>
    GameObject CreateMenuItemMenu(int index, MenuEntry child, List<string> path, Transform itemRoot)
    {
        if (itemTemplate == null)
        {
            return null;
        }

        // Instantiate the template object.
        GameObject item = (GameObject)Instantiate(itemTemplate);
        // The "00" format turns index 3 into "03_item", so names sort in index order for up to 100
        // items.
        item.name = index.ToString("00") + "_item";

        // Setup item's parameters.
        BaseMenuItem itemBehavior = item.AddComponent<BaseMenuItem>();
        itemBehavior.path = path;
        itemBehavior.key = child.key;

        // Initialize checkbox.
        UICheckbox checkbox = item.GetComponent<UICheckbox>();
        checkbox.startsChecked = false;
        checkbox.radioButtonRoot = itemRoot;

        // Add item to the parent menu.
        Vector3 scale = item.transform.localScale;
        // Setting Transform.parent keeps the world transform, which would change the local scale
        // and position under the panel. The template's local values are saved and restored so the
        // item keeps its authored size and offset.
        Vector3 localPos = item.transform.localPosition;
        item.transform.parent = itemRoot;
        item.transform.localScale = scale;
        item.transform.localPosition = localPos;

        // Localize
        UILocalize localize = item.transform.GetComponentInChildren<UILocalize>();
        // The entry name is used as the localization key, so the label shows its translation.
        localize.key = child.name;

        return item;
    }

    /// <summary>
    /// Plain button with no checkbox setup. Its click carries the full item path to OnButtonClick.
    /// </summary>
    GameObject CreateMenuItemButton(int index, MenuEntry child, List<string> path, Transform itemRoot)
    {
        if (buttonTemplate == null)
        {
            return null;
        }

        // Instantiate the template object.
        GameObject item = (GameObject)Instantiate(buttonTemplate);
        item.name = index.ToString("00") + "_button";

        // Setup item's parameters.
        ButtonMenuItem itemBehavior = item.AddComponent<ButtonMenuItem>();
        itemBehavior.path = path;
        itemBehavior.key = child.key;

        // Add item to the parent menu.
        Vector3 scale = item.transform.localScale;
        Vector3 localPos = item.transform.localPosition;
        item.transform.parent = itemRoot;
        item.transform.localScale = scale;
        item.transform.localPosition = localPos;

        // Localize
        UILocalize localize = item.transform.GetComponentInChildren<UILocalize>();
        localize.key = child.name;

        return item;
    }

    /// <summary>
    /// Takes the SliderMenuItem already on the template instead of adding one, and sets its title
    /// directly from the entry name with no localization lookup.
    /// </summary>
    GameObject CreateMenuItemSlider(int index, MenuEntry child, List<string> path, Transform itemRoot)
    {
        if (sliderTemplate == null)
        {
            return null;
        }

        // Instantiate the template object.
        GameObject item = (GameObject)Instantiate(sliderTemplate);
        item.name = index.ToString("00") + "_slider";

        // Setup item's parameters.
        SliderMenuItem itemBehavior = item.GetComponent<SliderMenuItem>();
        itemBehavior.title = child.name;
        itemBehavior.path = path;
        itemBehavior.key = child.key;

        // Add item to the parent menu.
        Vector3 scale = item.transform.localScale;
        Vector3 localPos = item.transform.localPosition;
        item.transform.parent = itemRoot;
        item.transform.localScale = scale;
        item.transform.localPosition = localPos;

        return item;
    }

    /// <summary>
    /// Looks like a sub-menu item but is named "_logic". When it is checked, Expand calls
    /// CreateMenu on the Logic entry, which runs DoLogic to build the next panel.
    /// </summary>
    GameObject CreateMenuItemLogic(int index, MenuEntry child, List<string> path, Transform itemRoot)
    {
        if (itemTemplate == null)
        {
            return null;
        }

        // Instantiate the template object.
        GameObject item = (GameObject)Instantiate(itemTemplate);
        item.name = index.ToString("00") + "_logic";

        // Setup item's parameters.
        BaseMenuItem itemBehavior = item.AddComponent<BaseMenuItem>();
        itemBehavior.path = path;
        itemBehavior.key = child.key;

        // Initialize checkbox.
        UICheckbox checkbox = item.GetComponent<UICheckbox>();
        checkbox.startsChecked = false;
        checkbox.radioButtonRoot = itemRoot;

        // Add item to the parent menu.
        Vector3 scale = item.transform.localScale;
        Vector3 localPos = item.transform.localPosition;
        item.transform.parent = itemRoot;
        item.transform.localScale = scale;
        item.transform.localPosition = localPos;

        // Localize
        UILocalize localize = item.transform.GetComponentInChildren<UILocalize>();
        localize.key = child.name;

        return item;
    }

    GameObject CreateMenuItemRadio(int index, MenuEntry child, List<string> path, Transform itemRoot)
    {
        if (radioTemplate == null)
        {
            return null;
        }

        // Instantiate the template object.
        GameObject item = (GameObject)Instantiate(radioTemplate);
        item.name = index.ToString("00") + "_radio";

        // Setup item's parameters.
        ButtonMenuItem itemBehavior = item.AddComponent<ButtonMenuItem>();
        itemBehavior.path = path;
        itemBehavior.key = child.key;

        // Initialize checkbox.
        UICheckbox checkbox = item.GetComponent<UICheckbox>();
        checkbox.startsChecked = false;
        // A radio group here cannot be left with no checked option.
        checkbox.optionCanBeNone = false;
        checkbox.radioButtonRoot = itemRoot;

        // Add item to the parent menu.
        Vector3 scale = item.transform.localScale;
        Vector3 localPos = item.transform.localPosition;
        item.transform.parent = itemRoot;
        item.transform.localScale = scale;
        item.transform.localPosition = localPos;

        // Localize
        UILocalize localize = item.transform.GetComponentInChildren<UILocalize>();
        localize.key = child.name;

        return item;
    }

    /// <summary>
    /// Uses the radio template but sets no radioButtonRoot, so each checkbox toggles on its own;
    /// the HideOrShow keys rely on this.
    /// </summary>
    GameObject CreateMenuItemCheckbox(int index, MenuEntry child, List<string> path, Transform itemRoot)
    {
        if (radioTemplate == null)
        {
            return null;
        }

        // Instantiate the template object.
        GameObject item = (GameObject)Instantiate(radioTemplate);
        item.name = index.ToString("00") + "_checkbox";

        // Setup item's parameters.
        ButtonMenuItem itemBehavior = item.AddComponent<ButtonMenuItem>();
        itemBehavior.path = path;
        itemBehavior.key = child.key;

        // Initialize checkbox.
        UICheckbox checkbox = item.GetComponent<UICheckbox>();
        checkbox.startsChecked = false;

        // Add item to the parent menu.
        Vector3 scale = item.transform.localScale;
        Vector3 localPos = item.transform.localPosition;
        item.transform.parent = itemRoot;
        item.transform.localScale = scale;
        item.transform.localPosition = localPos;

        // Localize
        UILocalize localize = item.transform.GetComponentInChildren<UILocalize>();
        localize.key = child.name;

        return item;
    }

    //
    // Expand and close menu
    //

    void Expand(List<string> path)
    {
        // Walks path from the root. Levels that match currentPath are skipped; at the first
        // different name, every panel deeper than that level is removed, and a panel is created
        // for each later level. Example: currentPath [A, B] and path [A, C] keep menu_0 and
        // menu_1, remove menu_2, and create a new menu_2 for C.
        List<string> effectivePath = new List<string>();
        MenuEntry current = configuration.root;
        bool mayCloseSubmenu = false;

        for (int i = 0; i < path.Count; i++)
        {
            MenuEntry next = current.FindChild(path[i]);
            if (next == null)
            {
                // Stops at the first name that is not found, so current stays the deepest resolved
                // entry.
                break;
            }

            effectivePath.Add(path[i]);
            current = next;

            // Check if we the previous branch should be closed.
            if (!mayCloseSubmenu && i < currentPath.Count)
            {
                if (currentPath[i] == path[i])
                {
                    // We're on the same branch. Continue to move down.
                    continue;
                }
                else
                {
                    // We're switching to another branch. Remove all the submenus now.
                    for (int j = i; j < currentPath.Count; j++)
                    {
                        // With currentPath [A, B] and a switch at i = 0, this removes menu_1 and
                        // menu_2, leaving only the root.
                        this.Remove(j + 1);
                    }

                    mayCloseSubmenu = true;
                }
            }

            // This method won't create anything when we're expanding to the same branch.
            // We'll close the redundant submenus above and let the following code expand
            // the menu again.
            CreateMenu(current, effectivePath);
        }

        // Reposition all the menus.
        grid.Reposition();

        // Stores the requested path as given.
        currentPath = path;

        UpdateMenuTitleAndDescription(current);
        // Moves the camera to the panel at the new deepest depth.
        MoveCamearToMenu(path.Count);
    }

    void Clospand(List<string> path)
    {
        // An empty path has no parent to close to, so nothing happens.
        if (path.Count == 0)
        {
            return;
        }

        // We've got the path and the check state. No need to do the recursion manually!
        List<string> effectivePath = new List<string>(path);
        // Drops the unchecked item's own name; for example [A, B] becomes [A], and menu_1 stays as
        // the deepest open level.
        effectivePath.RemoveAt(path.Count - 1);

        for (int i = effectivePath.Count; i < currentPath.Count; i++)
        {
            // With effectivePath [A] and currentPath [A, B], i runs from 1 and removes menu_2.
            this.Remove(i + 1);
        }

        List<string> newCurrentPath = new List<string>();
        MenuEntry current = configuration.root;
        bool mayCloseSubmenu = false;

        // Same branch walk as in Expand over the shortened path. Levels shared with currentPath
        // are skipped, so normally nothing new is created.
        for (int i = 0; i < effectivePath.Count; i++)
        {
            MenuEntry next = current.FindChild(path[i]);
            if (next == null)
            {
                break;
            }

            newCurrentPath.Add(path[i]);
            current = next;

            // Check if we the previous branch should be closed.
            if (!mayCloseSubmenu && i < currentPath.Count)
            {
                if (currentPath[i] == path[i])
                {
                    // We're on the same branch. Continue to move down.
                    continue;
                }
                else
                {
                    // We're switching to another branch. Remove all the submenus now.
                    for (int j = i; j < currentPath.Count; j++)
                    {
                        this.Remove(j + 1);
                    }

                    mayCloseSubmenu = true;
                }
            }

            // This method won't create anything when we're expanding to the same branch.
            // We'll close the redundant submenus above and let the following code expand
            // the menu again.
            CreateMenu(current, newCurrentPath);
        }

        // Reposition all the menus.
        grid.Reposition();

        // The closed level's parent becomes the deepest open level for the title, the camera and
        // navigation.
        currentPath = effectivePath;

        UpdateMenuTitleAndDescription(current);
        MoveCamearToMenu(effectivePath.Count);
    }

    /// <summary>
    /// Returns the root followed by each entry named along the path, so the length is path.Count +
    /// 1; an empty path gives only the root. If any name is missing, the result is null.
    /// </summary>
    public MenuEntry[] GetMenusAlongPath(List<string> path)
    {
        List<MenuEntry> menus = new List<MenuEntry>();

        MenuEntry current = configuration.root;
        menus.Add(current);

        for (int i = 0; i < path.Count; i++)
        {
            MenuEntry next = current.FindChild(path[i]);
            if (next == null)
            {
                return null;
            }

            current = next;
            menus.Add(current);
        }

        return menus.ToArray();
    }

    public void ReturnToParent()
    {
        // At the root there is no parent level, so going back hides the main UIs instead.
        if (currentDepth == 0)
        {
            Global.SetObjectsActive(Global.Instance.mainUIs, false);
            return;
        }

        // Get the parent menu item and update its check state.
        int itemIndex;
        Transform itemTransform = GetParentMenuItem(out itemIndex);
        if (itemTransform != null)
        {
            UICheckbox checkbox = itemTransform.GetComponent<UICheckbox>();
            if (checkbox != null && checkbox.isChecked)
            {
                // Unchecks the item that opened this level, so its toggle state matches the panel
                // about to close.
                checkbox.isChecked = false;
            }
        }

        // This will close the submenu.
        this.Clospand(currentPath);
    }

    //
    // Updates the global displays of the current menu.
    //
    void UpdateMenuTitleAndDescription(MenuEntry menu)
    {
        // The title falls back to the entry name when no title is set; the description does the
        // same below.
        if (menuTitle != null)
        {
            if (string.IsNullOrEmpty(menu.title))
            {
                menuTitle.key = menu.name;
            }
            else
            {
                menuTitle.key = menu.title;
            }

            menuTitle.Localize();
        }

        if (menuDescription != null)
        {
            if (string.IsNullOrEmpty(menu.description))
            {
                menuDescription.key = menu.name;
            }
            else
            {
                menuDescription.key = menu.description;
            }

            menuDescription.Localize();
        }
    }

    /// <summary>
    /// DestroyImmediate removes the panel and its name at once, so a panel created next at the same
    /// depth, and GetMenu lookups by name, never see the old one. Destroy would leave it in place
    /// until the end of the frame.
    /// </summary>
    void Remove(int depth)
    {
        Transform menuTransform = GetMenu(depth);
        if (menuTransform == null)
        {
            return;
        }

        // Remove it now.
        DestroyImmediate(menuTransform.gameObject);
    }

    Transform GetMenu(int depth)
    {
        // Finds the panel by its name, menu_<depth>; it is null when that level is not open. Depth
        // -1 never matches, because panels are only made at depth 0 or more.
        Transform menuTransform = this.transform.FindChild(GetMenuName(depth));
        return menuTransform;
    }

    Transform GetMenuItem(int depth, int itemIndex)
    {
        Transform menuTransform = GetMenu(depth);
        if (menuTransform == null)
        {
            return null;
        }

        // Refer to CreateMenu().
        // Menu
        //  |- Panel
        //      |- Items
        //          |- Buttons
        //              |- Button #01
        //              |- Button #02
        //              |- ...
        Transform itemRoot = menuTransform.Find("Items/Buttons");
        if (itemRoot == null)
        {
            return null;
        }

        return itemRoot.GetChild(itemIndex);
    }

    /// <summary>
    /// Scans the items of the panel at depth and matches the last element of each item's path.
    /// itemIndex stays -1 when nothing matches or the panel is missing, and children without
    /// BaseMenuItem are passed over.
    /// </summary>
    Transform GetMenuItem(int depth, string itemName, out int itemIndex)
    {
        itemIndex = -1;

        Transform menuTransform = GetMenu(depth);
        if (menuTransform == null)
        {
            return null;
        }

        // Refer to CreateMenu().
        // Menu
        //  |- Panel
        //      |- Items
        //          |- Buttons
        //              |- Button #01
        //              |- Button #02
        //              |- ...
        Transform itemRoot = menuTransform.Find("Items/Buttons");
        if (itemRoot == null)
        {
            return null;
        }

        int n = itemRoot.childCount;
        for (int i = 0; i < n; i++)
        {
            Transform itemTransform = itemRoot.GetChild(i);

            BaseMenuItem item = itemTransform.GetComponent<BaseMenuItem>();
            if (item != null && item.path[item.path.Count - 1] == itemName)
            {
                itemIndex = i;
                return itemTransform;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns 0 when the level is not open, which the navigation methods treat as an empty list.
    /// </summary>
    int GetMenuItemCount(int depth)
    {
        Transform menuTransform = GetMenu(depth);
        if (menuTransform == null)
        {
            return 0;
        }

        // Refer to CreateMenu().
        // Menu
        //  |- Panel
        //      |- Items
        //          |- Buttons
        //              |- Button #01
        //              |- Button #02
        //              |- ...
        Transform itemRoot = menuTransform.Find("Items/Buttons");
        if (itemRoot == null)
        {
            return 0;
        }

        return itemRoot.childCount;
    }

    /// <summary>
    /// Creates an empty panel for one depth and returns its item parent.
    /// </summary>
    Transform CreateMenuPanel(int depth)
    {
        if (panelTemplate == null)
        {
            return null;
        }

        // Instantiate the template object.
        GameObject panel = (GameObject)Instantiate(panelTemplate);
        panel.name = GetMenuName(depth);

        // Add the panel to self.
        Vector3 scale = panel.transform.localScale;
        panel.transform.parent = this.transform;
        // Only scale is restored here; the position is left to the UIGrid, which Expand and
        // Clospand reposition afterwards.
        panel.transform.localScale = scale;

        // Refer to CreateMenu().
        // Menu
        //  |- Panel
        //      |- Items
        //          |- Buttons
        //              |- Button #01
        //              |- Button #02
        //              |- ...
        Transform itemRoot = panel.transform.Find("Items/Buttons");
        // Removes the template's own placeholder items before real ones are added.
        Utility.ClearChildren(itemRoot);
        return itemRoot;
    }

    /// <summary>
    /// For the HideOrShow toggles, "checked" means hidden, so each one starts checked when its
    /// objects are currently inactive.
    /// </summary>
    void OnMenuItemCreated(MenuEntry menu, List<string> path, GameObject item)
    {
        if (menu == null)
        {
            return;
        }

        switch (menu.key)
        {
            //
            // Buttons
            //

            case "HideOrShowScene":
                item.GetComponent<UICheckbox>().startsChecked = !IsObjectsActive(Global.Instance.scenes);
                break;
            case "HideOrShowEffect":
                item.GetComponent<UICheckbox>().startsChecked = !IsObjectsActive(Global.Instance.effects);
                break;
            case "HideOrShowLight":
                item.GetComponent<UICheckbox>().startsChecked = !IsObjectsActive(Global.Instance.lights);
                break;
            case "HideOrShowFPS":
                item.GetComponent<UICheckbox>().startsChecked = !Global.Instance.fpsIndicator.activeSelf;
                break;

            default:
                break;
        }
    }

    bool IsObjectsActive(GameObject[] objects)
    {
        // The first object stands for the whole group. An empty array or a null first entry counts
        // as inactive, so the toggle starts checked.
        return objects.Length == 0 || objects[0] == null ? false : objects[0].activeSelf;
    }

    /// <summary>
    /// Dispatches on the key of the clicked entry. Radio entries get their key from
    /// CreateRadioMenu, and the others get it from the configuration.
    /// </summary>
    void DoButtonClickLogic(MenuEntry menu, List<string> path, ButtonClickEventArgs args)
    {
        if (menu == null)
        {
            return;
        }

        switch (menu.key)
        {
            //
            // Radio button sets
            //

            case "SelectStage":
                DoSelectStage(menu, path);
                break;

            case "SelectCharacter":
                DoSelectCharacter(menu, path);
                break;

            case "SwitchBodyPart":
                DoSwitchBodyPart(menu, path);
                break;

            case "AnimationSelection":
                DoSwitchAnimation(menu, path);
                break;

            case "LaunguageSelection":
                DoSwitchLaunguage(menu, path);
                break;

            //
            // Buttons
            //

            case "HideOrShowScene":
                DoHideOrShowScene(menu, path, args);
                break;

            case "HideOrShowEffect":
                DoHideOrShowEffect(menu, path, args);
                break;

            case "HideOrShowLight":
                DoHideOrShowLight(menu, path, args);
                break;

            case "HideOrShowFPS":
                DoHideOrShowFPS(menu, path, args);
                break;

            case "Exit":
                DoExitApplication();
                break;

            default:
                Debug.LogWarning(string.Format("Unknown button click logic \"{0}\" for menu \"{1}\"", menu.key, menu));
                break;
        }
    }

    /// <summary>
    /// Dispatches on the Logic entry's key to the builder that makes its panel from live data. An
    /// unknown key logs a warning and creates no panel.
    /// </summary>
    void DoLogic(MenuEntry menu, List<string> path)
    {
        if (menu == null)
        {
            return;
        }

        switch (menu.key)
        {
            case "Stages":
                CreateStageMenu(menu, path);
                break;

            case "Characters":
                CreateCharactersMenu(menu, path);
                break;

            case "BodyParts":
                CreateBodyPartsMenu(menu, path);
                break;

            case "BodyPartSelection":
                CreateBodyPartSelectionMenu(menu, path);
                break;

            case "Lights":
                CreateLightsMenu(menu, path);
                break;

            case "Animations":
                CreateAnimationMenu(menu, path);
                break;

            case "Languages":
                CreateLanguagesMenu(menu, path);
                break;

            default:
                Debug.LogWarning(string.Format("Unknown logic \"{0}\" for menu \"{1}\"", menu.key, menu));
                break;
        }
    }

    void CheckForScheduledExpand()
    {
        // Nothing is queued, so there is nothing to do.
        if (_scheduledExpand == null)
        {
            return;
        }

        Expand(_scheduledExpand);
        // Cleared after Expand runs, so each queued path expands once.
        _scheduledExpand = null;
    }

    void ScheduleExpand(List<string> path)
    {
        _scheduledExpand = path;
    }

    /// <summary>
    /// Depth 2 gives "menu_2". The panel lookups, creation and removal all depend on this naming.
    /// </summary>
    static string GetMenuName(int depth)
    {
        return "menu_" + depth;
    }


    /// <summary>
    /// Like CreateRadioMenu, but every generated entry is a Logic entry sharing the given key, and
    /// it is shown as a sub-menu item. Opening one runs DoLogic with that key.
    /// </summary>
    Transform CreateLogicMenu(MenuEntry menu, List<string> path, string[] items, string key)
    {
        if (menu == null)
        {
            return null;
        }

        int currentDepth = path.Count;
        Transform itemRoot = CreateMenuPanel(currentDepth);
        if (itemRoot == null)
        {
            return null;
        }

        menu.children.Clear();

        for (int i = 0; i < items.Length; i++)
        {
            string name = items[i];
            List<string> itemPath = new List<string>(path);
            itemPath.Add(name);

            MenuEntry entry = new MenuEntry();
            entry.name = name;
            entry.type = MenuEntryType.Logic;
            entry.key = key;
            entry.children = new List<MenuEntry>();
            menu.children.Add(entry);

            GameObject createdItem = CreateMenuItemMenu(i, entry, itemPath, itemRoot);
        }

        return itemRoot;
    }

    //
    // Menu View Stages
    //

    Transform CreateStageMenu(MenuEntry menu, List<string> path)
    {
        // Item 0 is NONE_STAGE and item i + 1 is stage i, so the list is one longer than the stage
        // array.
        GameObject[] stages = CharacterMgr.Instance.characterStages;
        string[] items = new string[stages.Length + 1];
        items[0] = NONE_STAGE;
        for (int i = 0; i < stages.Length; i++)
        {
            items[i + 1] = stages[i].name;
        }

        string currentStage = NONE_STAGE;
        int currentStageIndex = CharacterMgr.Instance.CurrentStageIndex;
        if (currentStageIndex >= 0 && currentStageIndex < stages.Length)
        {
            currentStage = stages[currentStageIndex].name;
        }

        return CreateRadioMenu(menu, path, items, currentStage, "SelectStage");
    }

    /// <summary>
    /// The last path element is the stage name clicked. FindStage reports its index through the out
    /// parameter, and that index becomes the current stage.
    /// </summary>
    void DoSelectStage(MenuEntry menu, List<string> path)
    {
        string selectedStage = path[path.Count - 1];
        if (string.IsNullOrEmpty(selectedStage))
        {
            return;
        }

        int index;
        CharacterMgr.Instance.FindStage(selectedStage, out index);
        CharacterMgr.Instance.CurrentStageIndex = index;
    }

    //
    // Menu View Characters
    //

    Transform CreateCharactersMenu(MenuEntry menu, List<string> path)
    {
        // Without a current stage (index below 0) there is no character list, and the level gets
        // no panel.
        if (menu == null)
        {
            return null;
        }

        int currentStageIndex = CharacterMgr.Instance.CurrentStageIndex;
        if (currentStageIndex < 0)
        {
            return null;
        }

        List<CharacterCfg> characterCfgs = CharacterMgr.Instance.characterList;
        int currentCharacterIndex = CharacterMgr.Instance.GetCharacterIndex(currentStageIndex);

        string currentCharacter = null;
        string[] items = new string[characterCfgs.Count + 1];
        items[0] = NONE_CHARACTER;
        for (int i = 0; i < characterCfgs.Count; i++)
        {
            string name = characterCfgs[i].name;
            items[i + 1] = name;

            // The current character's name becomes the selection. If no index matches, it stays
            // null and nothing starts checked.
            if (currentCharacterIndex == i)
            {
                currentCharacter = name;
            }
        }

        return CreateRadioMenu(menu, path, items, currentCharacter, "SelectCharacter");
    }

    /// <summary>
    /// Switches the character of the current stage to the clicked name, which may be
    /// NONE_CHARACTER.
    /// </summary>
    void DoSelectCharacter(MenuEntry menu, List<string> path)
    {
        string selection = path[path.Count - 1];
        if (string.IsNullOrEmpty(selection))
        {
            return;
        }

        CharacterMgr.Instance.SwitchCharacter(CharacterMgr.Instance.CurrentStageIndex, selection);
    }

    //
    // Body parts menu
    //

    Transform CreateBodyPartsMenu(MenuEntry menu, List<string> path)
    {
        // Torso is always listed first, followed by each configured part, and every entry gets the
        // prefix, for example "Part_torso".
        List<string> queue = new List<string>();
        queue.Add(PART_KEY_PREFIX + "torso");
        foreach (CharacterMgr.PartCfg part in CharacterMgr.Instance.parts)
        {
            queue.Add(PART_KEY_PREFIX + part.name);
        }

        return CreateLogicMenu(menu, path, queue.ToArray(), "BodyPartSelection");
    }

    /// <summary>
    /// Lists every model and material pair of one part of the current character, and pre-selects
    /// the pair that the character object's sensor reports. If the character, its object or the
    /// part is missing, no panel is built.
    /// </summary>
    Transform CreateBodyPartSelectionMenu(MenuEntry menu, List<string> path)
    {
        if (menu == null)
        {
            return null;
        }

        int currentStageIndex = CharacterMgr.Instance.CurrentStageIndex;
        int currentCharacterIndex = CharacterMgr.Instance.GetCharacterIndex(currentStageIndex);

        CharacterCfg currentCharacter = CharacterMgr.Instance.GetCharacter(currentCharacterIndex);
        if (currentCharacter == null)
        {
            return null;
        }

        GameObject currentCharacterObject = CharacterMgr.Instance.GetCharacterObject(currentStageIndex);
        if (currentCharacterObject == null)
        {
            return null;
        }

        // The opened entry's name minus the prefix; for example "Part_torso" gives "torso".
        string partName = path[path.Count - 1].Substring(PART_KEY_PREFIX.Length);
        CharacterPartCfg currentPart = currentCharacter.GetPart(partName);
        if (currentPart == null)
        {
            return null;
        }

        List<string> items = new List<string>();
        foreach (CharacterPartModelCfg model in currentPart.models)
        {
            foreach (CharacterPartModelMaterialCfg material in model.materials)
            {
                // A model "m1" with materials "red" and "blue" gives "m1_red" and "m1_blue".
                items.Add(string.Format("{0}_{1}", model.name, material.name));
            }
        }

        string selection = string.Empty;
        CharacterAssetSensor sensor = currentCharacterObject.GetComponent<CharacterAssetSensor>();
        if (sensor != null)
        {
            CharacterAssetInfo.PartAssetInfo assetInfo = sensor.assetInfo.Get(partName);
            if (assetInfo != null)
            {
                // Built in the same "model_material" form as the items, so the matching radio
                // starts checked.
                selection = string.Format("{0}_{1}", assetInfo.model, assetInfo.material);
            }
        }

        return CreateRadioMenu(menu, path, items.ToArray(), selection, "SwitchBodyPart");
    }

    /// <summary>
    /// Parses the clicked "model_material" name and applies it to the matching part of the current
    /// character.
    /// </summary>
    void DoSwitchBodyPart(MenuEntry menu, List<string> path)
    {
        string selection = path[path.Count - 1];
        if (string.IsNullOrEmpty(selection))
        {
            return;
        }

        // The parent entry, one level up, is the "Part_..." item, so its suffix names the part.
        string partName = path[path.Count - 2].Substring(PART_KEY_PREFIX.Length);
        string[] tokens = selection.Split(new char[] { '_' });
        // Only names that split into exactly two pieces are applied; "m1_red" works, but "m_1_red"
        // gives three pieces and is ignored.
        if (tokens.Length != 2)
        {
            return;
        }

        // NOTE: We need to parse the selection name here.
        string modelName = tokens[0];
        string materialName = tokens[1];

        GameObject currentCharacterObject = CharacterMgr.Instance.GetCharacterObject(CharacterMgr.Instance.CurrentStageIndex);
        if (currentCharacterObject == null)
        {
            return;
        }

        CharacterAssetSensor sensor = currentCharacterObject.GetComponent<CharacterAssetSensor>();
        if (sensor == null)
        {
            return;
        }

        CharacterAssetInfo.PartAssetInfo assetInfo = sensor.assetInfo.Get(partName);
        if (assetInfo == null)
        {
            return;
        }

        // Reloads assets only when the model or material actually changes, so clicking the
        // already-active option does nothing.
        if (assetInfo.model != modelName || assetInfo.material != materialName)
        {
            assetInfo.model = modelName;
            assetInfo.material = materialName;
            sensor.ReloadAssets();
        }
    }

    //
    // Lights menu
    //

    Transform CreateLightsMenu(MenuEntry menu, List<string> path)
    {
        // Builds one slider per light, each with its entry name and key set to the light's name.
        // OnSliderItemChange later uses that key to find the light.
        int currentDepth = path.Count;
        Transform itemRoot = CreateMenuPanel(currentDepth);
        if (itemRoot == null)
        {
            return null;
        }

        menu.children.Clear();

        UICommonLightSlider.OptionLightCfg[] lights = LightMgr.Instance.lights;
        for (int i = 0; i < lights.Length; i++)
        {
            UICommonLightSlider.OptionLightCfg light = lights[i];

            List<string> itemPath = new List<string>(path);
            itemPath.Add(light.name);

            MenuEntry entry = new MenuEntry();
            entry.name = light.name;
            entry.type = MenuEntryType.Slider;
            entry.key = light.name;
            entry.children = new List<MenuEntry>();
            menu.children.Add(entry);

            GameObject createdItem = CreateMenuItemSlider(i, entry, itemPath, itemRoot);
            if (createdItem != null)
            {
                SliderMenuItem sliderItem = createdItem.GetComponent<SliderMenuItem>();
                if (sliderItem != null)
                {
                    // Starts each slider at the light's current scale.
                    sliderItem.slider.sliderValue = LightMgr.GetLightScale(light);
                }
            }
        }

        return itemRoot;
    }

    //
    // Animations menu
    //

    Transform CreateAnimationMenu(MenuEntry menu, List<string> path)
    {
        // Lists NONE_ANIMATION followed by every clip on the current character's Animation
        // component, and pre-selects the playing clip. With no character object or Animation
        // component, there is no panel.
        int currentStageIndex = CharacterMgr.Instance.CurrentStageIndex;

        GameObject currentCharacterObject = CharacterMgr.Instance.GetCharacterObject(currentStageIndex);
        if (currentCharacterObject == null)
        {
            return null;
        }

        Animation animation = currentCharacterObject.animation;
        if (animation == null)
        {
            return null;
        }

        string currentAnimation = CharacterMgr.Instance.GetCharacterAnimation(currentStageIndex);
        // A recorded animation that is empty or not playing falls back to the component's default
        // clip name, or to NONE_ANIMATION when there is none.
        if (string.IsNullOrEmpty(currentAnimation) || !animation.IsPlaying(currentAnimation))
        {
            if (animation.clip != null)
            {
                currentAnimation = animation.clip.name;
            }
            else
            {
                currentAnimation = NONE_ANIMATION;
            }
        }

        List<string> items = new List<string>();

        items.Add(NONE_ANIMATION);

        // Enumerating an Animation yields one AnimationState per clip, and its name is what
        // SwitchAnimation receives.
        foreach (AnimationState state in animation)
        {
            items.Add(state.name);
        }

        return CreateRadioMenu(menu, path, items.ToArray(), currentAnimation, "AnimationSelection");
    }

    void DoSwitchAnimation(MenuEntry menu, List<string> path)
    {
        string selection = path[path.Count - 1];
        if (string.IsNullOrEmpty(selection))
        {
            return;
        }

        // The selection may be NONE_ANIMATION, which is passed on unchanged.
        CharacterMgr.Instance.SwitchAnimation(CharacterMgr.Instance.CurrentStageIndex, selection);
    }

    //
    // Launguages menu
    //

    Transform CreateLanguagesMenu(MenuEntry menu, List<string> path)
    {
        // Without a localization instance or language list there are no options, so no panel is
        // built.
        if (Localization.instance == null || Localization.instance.languages == null)
        {
            return null;
        }

        string currentLaunguage = Localization.instance.currentLanguage;

        List<string> items = new List<string>();
        for (int i = 0, n = Localization.instance.languages.Length; i < n; i++)
        {
            TextAsset language = Localization.instance.languages[i];
            if (language == null)
            {
                // Null language slots are skipped, so items can be fewer than the array length.
                continue;
            }

            items.Add(language.name);
        }

        return CreateRadioMenu(menu, path, items.ToArray(), currentLaunguage, "LaunguageSelection");
    }

    /// <summary>
    /// The menu passed in is the clicked radio entry, so its name is the language chosen.
    /// </summary>
    void DoSwitchLaunguage(MenuEntry menu, List<string> path)
    {
        if (Localization.instance != null)
        {
            Localization.instance.currentLanguage = menu.name;
        }
    }

    void DoHideOrShowScene(MenuEntry menu, List<string> path, ButtonClickEventArgs args)
    {
        // A checked toggle means hidden, so the active state is the inverse of the check state;
        // the same holds for effects, lights and FPS.
        Global.SetObjectsActive(Global.Instance.scenes, !args.isChecked);
    }

    void DoHideOrShowEffect(MenuEntry menu, List<string> path, ButtonClickEventArgs args)
    {
        Global.SetObjectsActive(Global.Instance.effects, !args.isChecked);
    }

    void DoHideOrShowLight(MenuEntry menu, List<string> path, ButtonClickEventArgs args)
    {
        Global.SetObjectsActive(Global.Instance.lights, !args.isChecked);
    }

    void DoHideOrShowFPS(MenuEntry menu, List<string> path, ButtonClickEventArgs args)
    {
        GameObject fpsIndicator = Global.Instance.fpsIndicator;
        // Does nothing when no FPS indicator is assigned.
        if (fpsIndicator)
        {
            fpsIndicator.SetActive(!args.isChecked);
        }
    }

    void DoExitApplication()
    {
        Application.Quit();
    }

    /// <summary>
    /// Quits only on a positive answer.
    /// </summary>
    void OnPromptResult(bool yes)
    {
        if (yes)
        {
            Application.Quit();
        }
    }

    //
    // UI camera setter
    //

    void MoveCamearToMenu(int depth)
    {
        // Starts from the initial camera position. At depth 0 there is no menu_-1, so the camera
        // returns to that position; at deeper levels only x is taken from the target panel.
        Vector3 targetPos = cameraInitPos;

        // Moves the scene to show the menu.
        Transform parentMenu = GetMenu(depth - 1);
        if (parentMenu != null)
        {
            Transform menu = GetMenu(depth);
            if (menu == null)
            {
                // Leaves the camera where it is if the target panel is missing while its parent
                // exists.
                return;
            }

            targetPos.x = menu.localPosition.x;
        }

        uiCamera.transform.localPosition = targetPos;
    }

    public static bool MenuVisible
    {
        // The first main UI stands for all of them; a null first entry reads as hidden.
        get
        {
            GameObject wa = Global.Instance.mainUIs[0];
            return wa == null ? false : wa.activeSelf;
        }
    }

    /// <summary>
    /// Flips all main UIs based on the first one's state; a null first entry means nothing happens.
    /// </summary>
    public static void SwitchMenu()
    {
        GameObject wa = Global.Instance.mainUIs[0];
        if (wa == null)
        {
            return;
        }

        ShowMenu(!wa.activeSelf);
    }

    public static void ShowMenu(bool show)
    {
        foreach(GameObject wa in Global.Instance.mainUIs)
        {
            NGUITools.SetActive(wa, show);
        }

        // On showing at the root level, a negative index is raised to 0 and that item gets focus,
        // so the controller always has a target.
        if (show && Instance != null && Instance.currentDepth == 0)
        {
            if (Instance.currentItemIndex < 0)
            {
                Instance.currentItemIndex = 0;
            }

            Instance.SetFocus(0, Instance.currentItemIndex, true);
        }
    }
    
    //
    // Controller
    //
    
    public void OnControllerConfirm()
    {
        // Captured before SetFocus(false), which clears focusedItem.
        Transform item = focusedItem;
        SetFocus(currentDepth, currentItemIndex, false);

        // The click may open or close levels; comparing depths afterwards tells whether the layout
        // changed.
        int lastDepth = currentDepth;
        if (item != null)
        {
            item.SendMessage("OnClick");
        }

        if (currentDepth != lastDepth)
        {
            // Layout changed, index now is changed to the first item.
            currentItemIndex = 0;
        }

        SetFocus(currentDepth, currentItemIndex, true);
    }
    
    public void OnControllerCancelOrBack()
    {
        SetFocus(currentDepth, currentItemIndex, false);

        // NOTE!
        // We need to update the item's visual state manually instead
        // of relying on the call of ReturnToParent(). That method expand
        // or stop expanding the menu so the item's visual stata is not
        // up to date then the method returns!
        int parentItemIndex;
        // Read before ReturnToParent shortens currentPath. Afterwards the parent level's item that
        // opened this menu can no longer be found the same way.
        GetParentMenuItem(out parentItemIndex);

        ReturnToParent();

        // Focus lands on the item that had opened the closed level; for example the third item of
        // menu_1 after leaving menu_2.
        currentItemIndex = parentItemIndex;
        SetFocus(currentDepth, currentItemIndex, true);
    }
    
    /// <summary>
    /// Moves focus up one item within the current panel, wrapping from the first item to the last.
    /// </summary>
    public void NavigateUp()
    {
        if (!this.gameObject.activeSelf)
        {
            return;
        }

        int oldDepth = currentDepth;
        int oldItemIndex = currentItemIndex;
        int n = GetMenuItemCount(oldDepth);
        
        if (currentItemIndex > 0)
        {
            currentItemIndex--;
        }
        else
        {
            // In an empty panel n is 0, so the index becomes -1, and SetFocus rejects that index.
            currentItemIndex = n - 1;
        }
        
        if (oldItemIndex != currentItemIndex)
        {
            SetFocus(oldDepth, oldItemIndex, false);
            SetFocus(oldDepth, currentItemIndex, true);
        }
    }
    
    /// <summary>
    /// Moves focus down one item, wrapping from the last item to the first. In an empty panel the
    /// index stays at 0 and nothing changes.
    /// </summary>
    public void NavigateDown()
    {
        if (!this.gameObject.activeSelf)
        {
            return;
        }

        int oldDepth = currentDepth;
        int oldItemIndex = currentItemIndex;
        int n = GetMenuItemCount(oldDepth);
        
        if (currentItemIndex < n - 1)
        {
            currentItemIndex++;
        }
        else
        {
            currentItemIndex = 0;
        }
        
        if (oldItemIndex != currentItemIndex)
        {
            SetFocus(oldDepth, oldItemIndex, false);
            SetFocus(oldDepth, currentItemIndex, true);
        }
    }

    /// <summary>
    /// Lowers the focused slider by one step.
    /// </summary>
    public void TuneSliderSmall()
    {
        TuneSlider(-sliderTuneDelta);
    }

    public void TuneSliderLarge()
    {
        TuneSlider(sliderTuneDelta);
    }

    /// <summary>
    /// Only affects a focused item that has a SliderMenuItem; otherwise the call does nothing.
    /// </summary>
    public void TuneSlider(float delta)
    {
        if (!this.gameObject.activeSelf)
        {
            return;
        }

        if (focusedItem == null)
        {
            return;
        }

        SliderMenuItem sliderItem = focusedItem.GetComponent<SliderMenuItem>();
        if (sliderItem == null)
        {
            return;
        }

        float sliderValue = sliderItem.slider.sliderValue;
        // Clamped to 0..1; for example 0.99 + 0.02 gives 1.
        sliderValue = Mathf.Clamp(sliderValue + delta, 0, 1);

        sliderItem.slider.sliderValue = sliderValue;
    }

    /// <summary>
    /// Turns the focus indicator of one item on or off, and scrolls its panel so the item is
    /// visible. Any missing level, missing container or out-of-range index makes the call do
    /// nothing.
    /// </summary>
    public void SetFocus(int depth, int itemIndex, bool focus)
    {
        Transform menuTransform = GetMenu(depth);
        if (menuTransform == null)
        {
            return;
        }

        Transform itemsTransform = menuTransform.Find("Items");
        if (itemsTransform == null)
        {
            return;
        }

        Transform itemRoot = itemsTransform.Find("Buttons");
        if (itemRoot == null)
        {
            return;
        }

        if (itemIndex < 0 || itemIndex >= itemRoot.childCount)
        {
            return;
        }

        Transform itemTransform = itemRoot.GetChild(itemIndex);
        if (itemTransform == null)
        {
            return;
        }

        UIDraggablePanel panel = itemsTransform.GetComponent<UIDraggablePanel>();
        UIScrollBar scrollbar = panel.verticalScrollBar;

        if (scrollbar)
        {
            float barSize = scrollbar.barSize;

            int count = itemRoot.childCount;
            // The scroll position is only set when the bar is at most 0.9 of the track; this keeps
            // the divisor (1 - barSize) * count at 0.1 * count or more.
            if (barSize <= 0.9f && count > 0)
            {
                // Scrolls so the focused item sits at the bottom edge of the view. With 10 items
                // and barSize 0.5, index 9 gives (10 - 5) / 5 = 1 and index 4 gives 0.
                scrollbar.scrollValue = (itemIndex + 1 - barSize * count) / ((1 - barSize) * count);
            }
        }

        SliderMenuItem sliderItem = itemTransform.GetComponent<SliderMenuItem>();
        if (sliderItem != null)
        {
            sliderItem.SetFocus(focus);
        }
        else
        {
            // Non-slider items show focus by turning a child named "Focus" on or off.
            Transform focusIndicator = itemTransform.Find("Focus");
            if (focusIndicator != null)
            {
                focusIndicator.gameObject.SetActive(focus);
            }
        }

        // Only a focus-on call records the item; a focus-off call clears it even when it targets
        // another item.
        focusedItem = focus ? itemTransform : null;
    }

    /// <summary>
    /// Finds the item in the level above the current one that opened the current level. At the root
    /// there is none, and the index is -1.
    /// </summary>
    Transform GetParentMenuItem(out int itemIndex)
    {
        int n = currentPath.Count;
        if (n == 0)
        {
            itemIndex = -1;
            return null;
        }

        // With currentPath [A, B], this finds item B in menu_1, the panel listing A's children.
        string currentItemName = currentPath[n - 1];
        return GetMenuItem(n - 1, currentItemName, out itemIndex);
    }
}
