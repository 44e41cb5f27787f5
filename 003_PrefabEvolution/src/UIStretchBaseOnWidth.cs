/*
 * Each frame, scales the texture to the sprite's x scale while keeping the init aspect ratio,
 * recomputing only when that width changes; width 1920 with init 1280 by 768 gives height 1152.
 */
using UnityEngine;

public class UIStretchBaseOnWidth : MonoBehaviour
{

    public UITexture texture;
    public UISprite sprite;
    public float screenWidth;
	public Vector2 init = new Vector2(1280.0f, 768.0f);
    // Use this for initialization
    public void Awake()
    {
        texture = gameObject.GetComponent<UITexture>();
        Update();
    }

    // Update is called once per frame
    void Update()
    {
        if (screenWidth == sprite.transform.localScale.x)
        {
            return;
        }

        screenWidth = sprite.transform.localScale.x;
        float height = screenWidth * init.y / init.x;
		texture.transform.localScale = new Vector3(screenWidth, height, 1);
    }
}
