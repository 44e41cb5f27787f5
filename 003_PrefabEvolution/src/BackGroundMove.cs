/*
 * Scrolls a chain of background images. Each image in turn is tweened to targetVector over
 * moveTime. When a tween ends, the next queued image starts moving and a new copy of prefab is
 * anchored to the last queued one, so the queue keeps the same length. Images that have finished
 * are deactivated and destroyed later.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Background move.
/// </summary>
public class BackGroundMove : MonoBehaviour
{
    public GameObject[] backgroundObj;
    public GameObject prefab;
    public float moveTime;
    private List<GameObject> m_backgroundObjs;
    public List<GameObject> m_destoryObjList;
    private int backgroundIndex;
    public Vector3 targetVector;
    GameObject currentMoveObj;

    void Awake()
    {
        if (null == this.backgroundObj || this.backgroundObj.Length == 0)
        {
            return;
        }
        m_backgroundObjs = new List<GameObject>();
		m_destoryObjList = new List<GameObject>();
        // Copy numbers continue after the inspector images, so with 3 of them the first copy is
        // named BackgroundStart_00004.
        backgroundIndex = backgroundObj.Length;
        for (int i = 0; i < backgroundObj.Length; ++i)
        {
            m_backgroundObjs.Add(backgroundObj[i]);
        }
    }

    void Start()
    {
        if (null == this.m_backgroundObjs || this.m_backgroundObjs.Count == 0)
        {
            return;
        }
        // This is called directly only once; after that it runs as each tween's finish callback.
        this.OnTweenPositionFinish();
    }

    private void OnTweenPositionFinish()
    {


        if (currentMoveObj != null)
        {
            currentMoveObj.SetActive(false);
        }

        // Each finish schedules one removal after moveTime. DestoryObj always keeps at least one
        // entry, so it drops the oldest image, which has already been deactivated.
        Invoke("DestoryObj",moveTime);
		
		
        if (m_backgroundObjs.Count == 0)
        {
            return;
        }

     

        currentMoveObj = m_backgroundObjs[0];

        m_backgroundObjs.RemoveAt(0);

		m_destoryObjList.Add(currentMoveObj);

        this.BackGroundTweenPosition(currentMoveObj, this.moveTime, this.targetVector, "OnTweenPositionFinish");

        backgroundIndex++;
        GameObject nextBG = Instantiate(prefab) as GameObject;

        nextBG.name = "BackgroundStart_" + backgroundIndex.ToString("00000");
        nextBG.transform.parent = this.transform;

        UIAnchor backAnchor = nextBG.GetComponent<UIAnchor>();
        // The new copy is anchored to the last image still queued (or to the moving one if none is
        // queued), with a -1 pixel offset in y, so the chain stays joined.
        backAnchor.widgetContainer = (m_backgroundObjs.Count > 0 ? this.m_backgroundObjs[m_backgroundObjs.Count - 1] : currentMoveObj).GetComponent<UITexture>();
        backAnchor.pixelOffset.y = -1.0f;

        nextBG.SetActive(true);

        this.m_backgroundObjs.Add(nextBG);
    }

    private void BackGroundTweenPosition(GameObject obj, float time, Vector3 target, string callWhenFinish)
    {
        UIAnchor uiAnchor = obj.GetComponent<UIAnchor>();
        if (uiAnchor != null)
        {
            // The anchor is turned off so it stops setting the object's position while the tween
            // moves it.
            uiAnchor.enabled = false;
        }

        TweenPosition tween = TweenPosition.Begin(obj, time, target);
        // NGUI calls the named method on eventReceiver when the tween ends, and that call is what
        // keeps the chain going.
        tween.eventReceiver = gameObject;
        tween.callWhenFinished = callWhenFinish;
    }

    /// <summary>
    ///  Destory last bg game object.
    /// </summary>
    private void DestoryObj()
    {
        if (null == this.m_destoryObjList || this.m_destoryObjList.Count <= 1)
        {
            return;
        }
		
		GameObject.DestroyImmediate(m_destoryObjList[0]);
		
		m_destoryObjList.RemoveAt(0);
    }
}
