using UnityEngine;
using System.Collections.Generic;

public class ChamersController : MonoBehaviour {
	private const string namePrefix = "CharaterItem_";
	private const int CHAMBER_LIMIT_COUNT = 5;

	public GameObject rotateTransform; //Rotating object
	public int selectedIndex; //Selected index

    private System.Action m_rotateFinishedCallBak; //The rotation of the callback function

	public int chamberCount;
	public float duration = 0.5f; //rotational time
	public Transform[] chamberTransform; //Sorted by name
	public AniformChambers aniformChamber;
    public int m_currentSelectedIndex = 2;
    public UITweener.Method method = UITweener.Method.EaseIn;
	public int currentTransformIndex = 2;

	public void GetChildren(){
		List<Transform> array = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++) {
			Transform child = transform.GetChild(i);
			if(child){
				array.Add(child);
			}
		}
		//Sort by name
		array.Sort(SortByName);

		chamberTransform = array.ToArray ();
	}

	public static int SortByName(Transform a,Transform b){
		return string.Compare(a.name, b.name);
	}

	public int CurrentSelectedChamberIndex {
		get{
			return m_currentSelectedIndex;
		}
		set{
			if(m_currentSelectedIndex == value){
				return;
			}
            m_currentSelectedIndex = value;
		}
	}

    private int CheckChamberIndex(int chamberIndex)
    {
        if (chamberIndex >= chamberCount)
        {
            chamberIndex -= chamberCount;
        }
        if (chamberIndex < 0)
        {
            chamberIndex += chamberCount;
        }

		return chamberIndex;
	}

    private int CharackChamberTransformIndex(int index){
        if (index < 0)
        {
			return chamberTransform.Length + index;
		}
        if (index >= chamberTransform.Length)
        {
			return index - chamberTransform.Length;
		}
		return index;
	}

	public void RightRotate(bool right, bool isLockedChamber, System.Action callBack, int selecteChamberIndex=0){
        m_currentSelectedIndex = right ? m_currentSelectedIndex + 1 : m_currentSelectedIndex - 1;
        m_currentSelectedIndex = CheckChamberIndex(m_currentSelectedIndex);
		
		SoundMgr.PlayChamberMoveSound ();

		RotateToChamber (right, isLockedChamber, callBack, selecteChamberIndex);
	}

	private void RotateToChamber(bool rightRotate, bool isLockedChamber, System.Action callBack, int selecteChamberIndex){
		if (chamberTransform == null || chamberTransform.Length == 0) {
			GetChildren();	
		}

		//Back to normal
		CreatEffect (chamberTransform[currentTransformIndex], ChameberEffectType.closeEffect);	
		GameObject goWillIn = chamberTransform[CharackChamberTransformIndex(currentTransformIndex + 2)].gameObject;
		if (rightRotate) {
			if(selecteChamberIndex == 0){
				goWillIn.SetActive(false);
			}else{
				if(goWillIn.activeSelf == false){
					goWillIn.SetActive (true);				
				}
			}
			
			SetTransformPosition (m_currentSelectedIndex - 6, currentTransformIndex + 2, rightRotate);	
			
			currentTransformIndex ++;
			
			currentTransformIndex = CharackChamberTransformIndex(currentTransformIndex);
		} else {
			if(selecteChamberIndex == 4){
				goWillIn.SetActive(false);
			}else{
				if(goWillIn.activeSelf == false){
					goWillIn.SetActive (true);
				}			
			}
			SetTransformPosition (m_currentSelectedIndex + 2, currentTransformIndex + 2, rightRotate);
			
			currentTransformIndex --;
			
			currentTransformIndex = CharackChamberTransformIndex(currentTransformIndex);
		}
		
		
		if (isLockedChamber) {
			CreatEffect (chamberTransform[currentTransformIndex], ChameberEffectType.lockedEffect);					
		} else {
			CreatEffect (chamberTransform[currentTransformIndex], ChameberEffectType.opentEffect);			
		}
		
		m_rotateFinishedCallBak = callBack;

        // positions specific for spinning in the circle according to the amount of chambers
        float rotationAngle = 360 * m_currentSelectedIndex / 10;

        // create the effect
        TweenRotation tr = TweenRotation.Begin(rotateTransform, duration, Quaternion.Euler(0, -rotationAngle, 0));
        tr.method = method; // set the UITweener method

        tr.eventReceiver = gameObject; // set the receiver of the event, omit it you want it to stay in this component
        tr.onFinished += OnRotationFinished; // set the delegate for the onFinished callback
	}

	public void UnlockedCurrentChamber(){
		if (currentTransformIndex < 0 || currentTransformIndex >= chamberTransform.Length) {
			return;
		}
		CreatEffect(chamberTransform[currentTransformIndex ], ChameberEffectType.unlockedEffect);
	}

    /// <summary>
    /// Createing Chamber Effect
    /// </summary>
	public void CreatCurrentChamberEffect(ChameberEffectType type){
		if (currentTransformIndex < 0 || currentTransformIndex >= chamberTransform.Length) {
			return;
		}
		CreatEffect (chamberTransform[currentTransformIndex ], type);
	}

    /// <summary>
    /// Find the child item by index
    /// </summary>
    /// <param name="index"> Index value </param>
    /// <returns>Selected Chamber GameObject Transform</returns>
    public Transform GetTransformByIndex(int index)
    {
        Transform transform = base.transform.FindChild(namePrefix + index.ToString("000"));
        return transform;
	}

    /// <summary>
    /// Set Location
    /// </summary>
    /// <param name="chamberIndex"> Chamber index </param>
    /// <param name="transformIndex"> Chamber index object </param>
    /// <param name="rightRotate"> Right rotation direction </param>
    private void SetTransformPosition(int chamberIndex, int transformIndex, bool rightRotate)
	{
		//Wrap the index into the chamber range
		chamberIndex = CheckChamberIndex(chamberIndex);

        // get the current angle for the chamber
        float angle = 0;
        angle = (1f * 2 * Mathf.PI / 10); // can be further simplified to 0.62831855f 

        int currentChamberIdx = chamberIndex;

		float xPos = aniformChamber.distanceToCenter * Mathf.Sin(angle * currentChamberIdx);
		float zPos = aniformChamber.distanceToCenter * Mathf.Cos(angle * currentChamberIdx);

		Vector3 targetPosition = new Vector3(-xPos,0, -zPos);
		
		transformIndex = CharackChamberTransformIndex (transformIndex);
		Transform tran = chamberTransform [transformIndex];
		tran.localPosition = targetPosition;

		float targetRotation = 360f * currentChamberIdx / 10;
		tran.localRotation = Quaternion.Euler (0, targetRotation, 0);
	}

	public void Init(){
        CurrentSelectedChamberIndex = 3;
        m_currentSelectedIndex = 0;
		rotateTransform.transform.localRotation = Quaternion.Euler (Vector3.zero);
	}

	private void OnRotationFinished(UITweener tween){
		if (m_rotateFinishedCallBak != null) {
			m_rotateFinishedCallBak();
            m_rotateFinishedCallBak = null;
        }
    }

    /// <summary>
    /// Create effect
    /// </summary>
    public void CreatEffect(Transform chamberTran, ChameberEffectType type)
    {
        ChamberEffect chamberEffect = chamberTran.GetComponent<ChamberEffect>();
		if (chamberEffect == null) {
			return;	
		}
		chamberEffect.CreatEffect (type);
	}
}
