/*
 * Publishes its inspector texture as the shared CurrentTexture on Awake, then destroys its own
 * GameObject; the last one awakened wins.
 */
using UnityEngine;

public class BRDFTextureSelector : MonoBehaviour
{
    public Texture texture;

    private static Texture s_currentTexture;
    public static Texture CurrentTexture { get { return s_currentTexture; } }

	void Awake ()
    {
        s_currentTexture = texture;

        if (UnityEngine.Debug.isDebugBuild && texture != null)
        {
        }

        Destroy(this.gameObject);
	}
}
