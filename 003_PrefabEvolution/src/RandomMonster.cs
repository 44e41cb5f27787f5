/*
 * Cycles a sprite through random monster icons every changeInterval seconds or on click: fade out,
 * pick a new config's DefaultIcon, fade back in. The changing flag blocks a new cycle until the
 * fade-in ends.
 */
using UnityEngine;

public class RandomMonster : MonoBehaviour
{
	public UISprite sprite;

	bool changing = false;

	public float fadeOutTime = 1.0f;

	public float fadeInTime = 1.0f;

	public float changeInterval = 15.0f;

	int currentIndex = -1;

	void Awake()
	{
		if(sprite == null)
		{
			sprite = GetComponent<UISprite>();

			// Hidden until DoRandom first sets an icon.
			sprite.enabled = false;
		}
	}

	// Use this for initialization
	void Start ()
	{
		InvokeRepeating("StartRandom", 0.0f, changeInterval);
	}

	void DoRandom()
	{
		int count = MonsterMgr.Instance.charactersCount;

		if(count == 0) return;

		int index = 0;

		// Rerolls until the index differs from the last one unless only one monster exists; with
		// count 3 and currentIndex 1, only 0 or 2 ends the loop.
		do
		{
			index = Random.Range(0,count);
		}
		while(index == currentIndex && count > 1);

		currentIndex = index;

		sprite.spriteName = MonsterMgr.Instance.GetCfg(index).DefaultIcon;
		
		sprite.enabled = true;
	}


	void StartRandom()
	{
		if (changing) return;

		changing = true;

		sprite.color = Color.white;

		TweenAlpha alpha = TweenAlpha.Begin(gameObject, fadeOutTime, 0.0f);

		alpha.eventReceiver =gameObject;

		alpha.callWhenFinished = "OnFadeOut";		
	}

	void OnFadeOut()
	{
		DoRandom();

		TweenAlpha alpha = TweenAlpha.Begin(gameObject, fadeInTime, 1.0f);

		alpha.eventReceiver =gameObject;
	
		alpha.callWhenFinished = "OnFadeIn";
	}

	void OnFadeIn()
	{
		changing = false;
	}

	void OnClick()
	{
		StartRandom();
	}
}
