/*
 * Runs a paged slideshow of localized images as a three-slot carousel: a preview, a middle and a
 * next item under a UIGrid, with the middle one shown. Arrow clicks and section swipes start a
 * move animation and change index. When UISlidAnimMgr reports the animation finished,
 * CreateTextures compares index with previewIndex and shifts the slots by one, loading only the
 * neighbour that is newly needed. After the last real image a placeholder "last picture" item is
 * added once, and the arrows, page title and description follow whichever slots are filled.
 */
using UnityEngine;
using System;

public class UISlidMgr : MonoBehaviour
{
    public const string SILDER_PREFIX = "Sildshow";
    public const string DIR = "Images/Sildshow/";
    public const int PIC_WIDTH = 1200;
    public const int PREVIEW_SECTION_INDEX = 0;
    public const int MIDDLE_SECTION_INDEX = 1;
    public const int NEXT_SECTION_INDEX = 2;
    public const string SILD_LABEL = "SildshowDesc_";
    public const string PIC_TITLE_PREFIX = "SlidshowPic_Title_";
    public GameObject template;
    public Transform itemRoot;
    public GameObject leftArrow;
    public GameObject rightArrow;
    public UINavigableSectionGroup section;
    public UILocalize picDesc;
    public int index = 0;
    int previewIndex;  // 当前显示的index
    public UILocalize pageNum;
    private GameObject previewTexture;
    private GameObject mainTexture;
    private GameObject nextTexture;
    /// <summary>
    /// Stays Int32.MaxValue until a right move first finds no image. It then becomes the index of
    /// the placeholder slot, so the placeholder is created only once.
    /// </summary>
    private int textureCount = Int32.MaxValue;
    /// <summary>
    /// Set to 2 when the placeholder item is created, and decreased by one on each left shift.
    /// </summary>
    public static int showLastPic = 0;
    
    /// <summary>
    /// Copied from the grid cell width after each rebuild; the arrows and swipes use it as the
    /// animation distance.
    /// </summary>
    public static float itemWidth = PIC_WIDTH;
    
    [Serializable]
    public class UISlidItemLabel
    {
        public string desc;
        public string localizeKey;
        public Vector3 localPos;
        public int lineWidth;
        public Vector3 localScal;
        public int maxLineNum;
    }

    [Serializable]
    public class UISlidItemImage
    {
        public string desc;
        public Vector3 localPos;
        public Vector3 localAngle;
        public Vector3 localScal;
        public GameObject spriteTemplate;
    }

    [Serializable]
    public class UISlidItemDetail
    {
        public string desc;
        public int index;
        public UISlidItemLabel[] labels;
        public UISlidItemImage[] images;
    }

    public UISlidItemDetail[] slidItemDetails;

    private static UISlidMgr s_instance;

    public static UISlidMgr Instance
    {
        get
        {
            return s_instance;
        }
    }

    public void Awake()
    {
        s_instance = this;
    }

    void Start()
    {
    }

    public void NextTexture()
    {
        index++;
        CreateTextures();
    }

    public void PreviewTexture()
    {
        index--;
        CreateTextures();
    }

    /// <summary>
    /// The two shift branches handle a change of exactly one from previewIndex. Any other jump
    /// rebuilds all three slots, from index-1 to index+1.
    /// </summary>
    private void CreateTextures()
    {
        if (index == (previewIndex - 1)) //  左移
        {
            if (nextTexture != null)
            {
                DestroyImmediate(nextTexture);
            }
            nextTexture = mainTexture;
            mainTexture = previewTexture;
            Texture2D previewTex = LoadTexture(index -1);
            previewTexture = CreateItem(previewTex, index -1);
            showLastPic--;
        }
        else if (index == (previewIndex + 1))    //  右移
        {
            if (previewTexture != null)
            {
                DestroyImmediate(previewTexture);
            }
            previewTexture = mainTexture;
            mainTexture = nextTexture;
            Texture2D mainTex = LoadTexture(index+1);
            nextTexture = CreateItem(mainTex, index+1);
            // Example with five images, 0 to 4: moving to index 4 finds no image 5, so
            // textureCount becomes 5 and a placeholder fills slot 5. Moving on to index 5 finds no
            // image 6, and 5 < 5 fails, so the next slot stays empty and the right arrow hides.
            if (nextTexture == null && index < textureCount)
            {
                textureCount = index + 1;
                nextTexture = CreateItem(null, index + 1, true);
            }
        }
        else 
        {
            Texture2D previewTex = LoadTexture(index-1);
            previewTexture = CreateItem(previewTex, index-1);
            Texture2D mainTex = LoadTexture(index);
            mainTexture = CreateItem(mainTex, index);
            Texture2D nextTex = LoadTexture(index + 1);
            nextTexture = CreateItem(nextTex, index + 1);

        }
        UIGrid grid = itemRoot.GetComponent<UIGrid>();
        // The cell is at least PIC_WIDTH wide: a 1920-pixel screen gives 1920, and an 800-pixel
        // screen gives 1200.
        grid.cellWidth = Screen.width > PIC_WIDTH ? Screen.width : PIC_WIDTH ;
        itemWidth = grid.cellWidth;
        grid.Reposition();
        // When a preview item fills the first cell, shifting the root left by one cell centres the
        // middle item. At index 0 there is no preview, so the middle item is already first.
        if (previewTexture != null)
        {
            itemRoot.transform.localPosition = new Vector3(-grid.cellWidth, 0, 0);
        }
        else
        {
            itemRoot.transform.localPosition = Vector3.zero;
        }
        
        previewIndex = index;
        InitArrow();
        ShowPageNum();
        picDesc.key = GetDescKey(index);
        picDesc.Localize();
        // Resets the section group to the middle, so the next swipe is measured from the centre
        // again.
        section.ToSection(MIDDLE_SECTION_INDEX);
    }

    private string GetPath(int index, bool hasLanguage = true)
    {        
        // Index 0 gives "01", so the first image is DIR + "Sildshow_" + language + "_01", or DIR +
        // "Sildshow_01" without the language.
        return GetPathPrefix(hasLanguage) + (index+1).ToString("00");
    }

    private string GetPathPrefix(bool hasLanguage = true)
    {
        if (hasLanguage)
        {
            string lan = Localization.instance.currentLanguage;
            return DIR + SILDER_PREFIX + "_" + lan + "_";
        }
        else
        {
            return DIR + SILDER_PREFIX + "_";
        }
    }

    private GameObject CreateItem(Texture2D texture,int index, bool lastPic = false)
    {
        
        // A null texture yields no item unless the item is the placeholder. The slot then stays
        // null, which hides the arrow on that side.
        if ( texture == null && lastPic == false)
        {
            return null;
        }
        Transform localTrans = itemRoot.transform;
        GameObject go = Instantiate(template) as GameObject;
        if (go == null)
        {
            return null;
        }
        go.name = "item_" + index.ToString("00");

        if (lastPic)
        {
            go.GetComponent<UISlidItem>().BeLasePic();
            showLastPic = 2;
        }
        else
        {
            go.GetComponent<UISlidItem>().Set(texture, GetSlidDetail(index));
        }
        
        Transform goTrans = go.transform;
        // The template's own scale is restored after reparenting, and the position is zeroed so
        // that the UIGrid alone places the item.
        Vector3 tempscale = goTrans.localScale;
        goTrans.parent = localTrans;
        goTrans.localScale = tempscale;
        goTrans.localPosition = Vector3.zero;
        return go;
    }

    void OnEnable()
    {
        UISlidAnimMgr.OnAnimFinished += HandleOnAnimFinished;
        section.aboutToChangeSection += HandleaboutToChangeSection;
        // Each enable starts again from the first image.
        index = 0;
        CreateTextures();
        
    }

    void OnDisable()
    {
        UISlidAnimMgr.OnAnimFinished -= HandleOnAnimFinished;
        section.aboutToChangeSection -= HandleaboutToChangeSection;
        // Destroys every child of itemRoot.
        DestoryTextures();
    }

    private void DestoryTextures()
    {
        for (int i = itemRoot.childCount - 1; i >= 0;i--)
        {
            DestroyImmediate(itemRoot.GetChild(i).gameObject);
        }
    }

    void HandleaboutToChangeSection(int arg1, int arg2)
    {
        // arg2 is the section being moved to. The index changes only if an item exists on that
        // side and the slide animation actually starts.
        if(arg2 == MIDDLE_SECTION_INDEX) // 回到中间
        {
            return;
        }
        if(arg2 == PREVIEW_SECTION_INDEX) // 向左移动
        {
            if(previewTexture != null)
            {
                if(UISlidAnimMgr.Instance.PlayAnim("MoveX",itemWidth))
                {
                    Instance.index--;
                }
            }
            
        }
        else if(arg2 == NEXT_SECTION_INDEX )// 向右移动
        {
            if(nextTexture != null)
            {
                if(UISlidAnimMgr.Instance.PlayAnim("MoveX", -itemWidth))
                {
                    Instance.index++;
                }
            }
        }

    }

    void HandleOnAnimFinished(string obj)
    {
        // Rebuilds only after a move that changed index, so an animation that ends without a page
        // change does nothing here.
        if(previewIndex != index)
        {
            CreateTextures();
        }
    }

    private void InitArrow()
    {
        if (previewTexture == null)
        {
            leftArrow.SetActive(false);
        }
        else
        {
            leftArrow.SetActive(true);
        }

        if (nextTexture == null)
        {
            rightArrow.SetActive(false);
        }
        else
        {
            rightArrow.SetActive(true);
        }
    }

    private string GetDescKey(int index)
    {
        return SILD_LABEL + index.ToString("00");
    }

    private Texture2D LoadTexture(int index)
    {
        Texture2D tex = Resources.Load(GetPath(index,true), typeof(Texture2D)) as Texture2D;
        if (tex == null)
        {
            tex = Resources.Load(GetPath(index,false), typeof(Texture2D)) as Texture2D;
        }

        return tex;
    }

    private void ShowPageNum()
    {
        if (nextTexture == null)
        {
            pageNum.GetComponent<UILabel>().text = string.Empty;
        }
        else
        {
            pageNum.key = PIC_TITLE_PREFIX + (index + 1).ToString("00");
            pageNum.Localize();
        }
    }

    /// <summary>
    /// Tries the entry whose array position equals index first, then scans for any entry whose
    /// index field matches, and returns null when none does.
    /// </summary>
    private  UISlidItemDetail GetSlidDetail(int index)
    {
        if (slidItemDetails.Length > index && slidItemDetails[index] != null && slidItemDetails[index].index == index) 
        {
            return slidItemDetails[index];
        }
        else
        {
            for (int i = 0; i < slidItemDetails.Length ; i++)
            {
                if (slidItemDetails[i].index == index)
                {
                    return slidItemDetails[i];
                }
            }

            return null;
        }
    }

    
}
