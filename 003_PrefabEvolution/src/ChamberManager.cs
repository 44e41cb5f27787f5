/*
 * Scene-wide entry point, exposed through a static Instance set in Awake, that forwards rotate,
 * unlock and effect requests to a ChamersController when one is assigned. It also shows or hides
 * the chamber display and builds chamber children under root. Chambers are named by a prefix plus
 * a two-digit index, and CreatChamber reuses an existing child of that name before instantiating
 * the prefab. Both Creat...Fbx methods stop the root's TweenRotation and reset its rotation and
 * the controller's indexes, then create the chambers and set repositionNow. The multi-chamber
 * version also has the controller re-collect its children.
 */
using UnityEngine;
using System;

public class ChamberManager : MonoBehaviour {
    private const string chamberName = "AniformChamber_";
	public ChamersController chamberController;
	public AniformChambers aniformChamber;
	public GameObject chamberPrefab;
	public Transform root;

	public GameObject trayGameobject;
	public GameObject chamgber;

	public int chamberCount;

	/// <summary>
	/// Holds whichever instance ran Awake last; Instance is null until an Awake has run.
	/// </summary>
	private static ChamberManager m_instance;

	public static ChamberManager Instance{
		get{
			return m_instance;
		}
	}

	public void Awake(){
		m_instance = this;
	}

	public void Reposition(){
		if (aniformChamber == null) {
			return;		
		}
		aniformChamber.repositionNow = true;
	}

	public void Rotate(bool rightRotate, bool isLockedChamber, System.Action callBack, int selecteChamberIndex=0){
		if (chamberController == null) {
			return;
		}
		chamberController.RightRotate (rightRotate, isLockedChamber, callBack, selecteChamberIndex);
	}

	public void UnlockedCurrentChamber(){
		if (chamberController == null) {
			return;		
		}
		chamberController.UnlockedCurrentChamber ();
	}

    /// <summary>
    /// Create Chamber Effect
    /// </summary>
	public void CreatCurrentChamberEffect(ChameberEffectType type){
		if (chamberController == null) {
			return;		
		}
		chamberController.CreatCurrentChamberEffect (type);
	}
	
	public void HideChamber(){
		// Unlike the forwarding methods, this one does not check chamgber for null.
		chamgber.SetActive (false);
	}
	
	public void ShowChamber(bool showTray, float chamberScale){
		// This overload places the chamber at its local origin.
		ShowChamber(showTray, chamberScale, Vector3.zero);
	}

	public void ShowChamber(bool showTray, float chamberScale, Vector3 chamberPosition){
		chamgber.SetActive (true);
		chamgber.transform.localPosition = chamberPosition;
		trayGameobject.SetActive (showTray);
		// Scaling is uniform, so a value of 0.5 gives (0.5, 0.5, 0.5).
		chamgber.transform.localScale = Vector3.one * chamberScale;
	}

	private void DisableTweenRotation(){
		//DisableTweenRotation
		TweenRotation tr = root.GetComponent<TweenRotation>();
		if (tr != null) {
			tr.enabled = false;
		}
	}
    /// <summary>
    /// Create a chamber
    /// </summary>
    public void CreatOneChamberFbx()
    {
        TweenRotation tr = root.GetComponent<TweenRotation>();
        if (tr != null)
        {
            // The root rotation is zeroed only when a TweenRotation component is present.
            root.localEulerAngles = Vector3.zero;
        }
        DisableTweenRotation();
        //Hide all chambers
        for (int i = 0; i < root.childCount; i++)
        {
            // Every existing child is hidden so that only the chamber created below is visible.
            Transform childTransform = root.GetChild(i);
            childTransform.gameObject.SetActive(false);
        }

        chamberController.currentTransformIndex = 2;
        // Index 2 is used both as the controller's current slot and as the single chamber to show.
        CreatChamber(chamberController.currentTransformIndex, true);
        Instance.CreatCurrentChamberEffect(ChameberEffectType.opentEffect);
        Reposition();
    }

    /// <summary>
    /// Create chambers
    /// </summary>
	public void CreatChamberFbx(int chamberNumber, int selectedChamberIndex){
		DisableTweenRotation();
		root.localEulerAngles = Vector3.zero;
		chamberController.m_currentSelectedIndex = 0;
		chamberController.currentTransformIndex = 2;

		if (aniformChamber != null) {
			// The count is forced to 10 whatever chamberNumber is; the loop below uses this
			// component's own chamberCount.
			aniformChamber.chamberCount = 10;
		}
		
		if (chamberController != null) {
			chamberController.chamberCount = 10;
		}

		for (int i = 0; i < chamberCount; i++) {

			// Example: when selectedChamberIndex is 0, chamber 3 is made inactive. With
			// chamberNumber 5 and selectedChamberIndex 4, chambers 0 and 1 are made inactive. All
			// other chambers are made active.
			if(selectedChamberIndex == 0 && i == 3){
                CreatChamber(i, false);
			} else if(selectedChamberIndex == chamberNumber - 1){
				
				if(i == 0 || i == 1){
                    CreatChamber(i, false);   
					continue;
				}
                CreatChamber(i, true);
			}else {
                CreatChamber(i, true);	
			}		
		}

		Reposition();

		// Rebuilds the controller's name-sorted chamber array so that it includes the newly
		// created chambers.
		chamberController.GetChildren ();
	}

    /// <summary>
    /// Create chamber
    /// </summary>
    private void CreatChamber(int index, bool active)
    {
        // Index 3 gives the suffix "03"; zero-padding keeps name order in line with numeric order
        // below 100.
        string resetName = chamberName + index.ToString("00");
        Transform findTransform = root.FindChild(resetName);

        GameObject chamber;
        if (findTransform == null)
        {
            chamber = Instantiate(chamberPrefab) as GameObject;
            chamber.name = resetName;

            Transform transform = chamber.transform;
            transform.parent = root;
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
        }
        else
        {
            chamber = findTransform.gameObject;
        }

        // Checks the current state so SetActive is only called when the state actually changes.
        if (chamber.activeSelf != active)
        {
            chamber.SetActive(active);
        }
    }
}
