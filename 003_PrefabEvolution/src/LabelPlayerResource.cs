/*
 * Keeps a label showing one player resource amount. It sets the text on enable and updates it on
 * every matching change event, with an optional scale pulse: iTween grows the label by
 * animationScale over half of animationTime, then shrinks it by the reciprocal over the other
 * half.
 */
using UnityEngine;

public class LabelPlayerResource : MonoBehaviour {

	public com.belnera.smash.proto.ResourceType resource;
	public UILabel resourceLabel;
    public bool animationEnabled = true;
    public Vector3 animationScale = Vector3.one * 1.2f;
    public float animationTime = 0.4f;

    private bool m_animating = false;

	void Awake()
	{
		if(resourceLabel == null)
		{
			resourceLabel = GetComponent<UILabel>();
		}
	}

	void OnEnable()
	{
        resourceLabel.text = PlayerDataMgr.Instance.GetResource(resource).ToString();
		PlayerDataMgr.Instance.onResourceChanged += OnResourceChanged;
	}

	void OnDisable()
	{
		PlayerDataMgr.Instance.onResourceChanged -= OnResourceChanged;
	}

	void OnResourceChanged(com.belnera.smash.proto.ResourceType resType, int oldValue, int newValue)
	{
		// Events for other resource types are ignored.
		if(resource != resType) return;

		resourceLabel.text = newValue.ToString();

        // The text still updates during a pulse, but a new pulse starts only after the last one
        // ends, so stacked scale-ups can't make the size drift.
        if (animationEnabled && !m_animating)
        {
            m_animating = true;
            iTween.ScaleBy(resourceLabel.gameObject, iTween.Hash(
                "amount", animationScale, 
                "time", animationTime / 2f,
                "easetype", iTween.EaseType.easeOutExpo,
                "oncomplete", "OnScaleUpFinish"));
        }
	}

    private void OnScaleUpFinish()
    {
        iTween.ScaleBy(resourceLabel.gameObject, iTween.Hash(
            "amount", new Vector3(
                1f / animationScale.x,
                1f / animationScale.y,
                1f / animationScale.z),
            "time", animationTime / 2f,
            "easetype", iTween.EaseType.easeInExpo,
            "oncomplete", "OnScaleDownFinish"));
    }

    private void OnScaleDownFinish()
    {
        m_animating = false;
    }
}
