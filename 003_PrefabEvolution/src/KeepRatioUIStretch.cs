using UnityEngine;

[ExecuteInEditMode]
public class KeepRatioUIStretch : MonoBehaviour
{
    /** Camera to use for anchor points. Set automatically if not specified.*/
    public Camera uiCamera;

    public Vector2 relativeSize = Vector2.one;  //anchor these object relative to parent object

    public Vector2 textureManualSize = Vector2.zero; //texture original size, not give right size of sprite, for example dialogue small desktop, it's stretched image of dialogue large, must give it's real size.
    private float spriteWidth = 100;
    private float spriteHeight = 100;

    private Transform mTrans;
    private UIRoot mRoot;

	void OnEnable ()
    {
        if (uiCamera == null) uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);

        mRoot = NGUITools.FindInParents<UIRoot>(gameObject);

        if (textureManualSize == Vector2.zero)
        {
            UISprite sprite = GetComponent<UISprite>();
            if (sprite)
            {
                Rect spriteRect = sprite.GetAtlasSprite().outer;
                spriteWidth = spriteRect.width;
                spriteHeight = spriteRect.height;
            }

            UITexture texture = GetComponent<UITexture>();
            if (texture && texture.mainTexture != null)
            {
                spriteWidth = texture.mainTexture.width;
                spriteHeight = texture.mainTexture.height;
            }
        }
        else
        {
            spriteWidth = textureManualSize.x;
            spriteHeight = textureManualSize.y;
        }
	}

    /** Calculate scale every update.*/
    void Update()
    {
        if (uiCamera != null)
        {
            if (mTrans == null) mTrans = transform;

            Rect cameraRect = uiCamera.pixelRect;

            float width = cameraRect.width;
            float height = cameraRect.height;

            if (mRoot != null && !mRoot.automatic && height > 1f)
            {
                float div = mRoot.manualHeight / height;
                width *= div;
                height *= div;
            }

            width *= relativeSize.x;
            height *= relativeSize.y;
            
            Vector3 scale = Vector3.one;

            float spriteRatioToCamera = spriteWidth / width;
            float spriteRatioToCameraY = spriteHeight / height;

            //keep texture original fix ratio first, if ratio too large, smaller it
            if (spriteRatioToCamera <= 1 && spriteRatioToCameraY <= 1)
            {
                scale.x = spriteWidth;
                scale.y = spriteHeight;
            }
            else
            {
                float rate = Mathf.Max(spriteRatioToCamera, spriteRatioToCameraY);
                scale.x = spriteWidth / rate;
                scale.y = spriteHeight / rate;
            }

            if ((mTrans.localScale != scale))
            {
                Debug.Log(string.Format("{0} sacle change from {1} to {2}", gameObject.name, mTrans.localScale, scale));
                mTrans.localScale = scale;
            }
        }
    }
}
