/*
 * Keeps at most one spawned effect object under this object and swaps it by effect type; some
 * types also turn the listed mesh renderers on or off. Start shows the normal effect if none is
 * assigned. Each CreatEffect call first destroys the current effect and cancels any pending
 * delayed normal effect, so an earlier close cannot later overwrite a newer effect.
 */
using UnityEngine;

public class ChamberEffect : MonoBehaviour {
	public GameObject opentEffect;
	public GameObject closeEffect;
	public GameObject lockedEffect;
	public GameObject normalEffect;
	public GameObject unlockedEffect;
	public MeshRenderer[] meshRenders;

	public float delay = 0.4f;

	/// <summary>
	/// Holds the single live effect instance; it is replaced each time a new effect is spawned.
	/// </summary>
	public GameObject currentEffectObj;

	void Start(){
		if (currentEffectObj == null) {
			CreateNormalEffect();
		}
	}

	public void CreatEffect(ChameberEffectType effect){
		DestoryCurrentEffectObject ();
		// Without this cancel, a close issued less than delay seconds earlier would still replace
		// the new effect with the normal one.
		DeleteInvoke ();
		switch (effect) {
		// The old effect is already destroyed, so none leaves the chamber with no effect.
		case ChameberEffectType.none:
			break;
		case ChameberEffectType.closeEffect:
			CreatEffectObj (closeEffect);
			SetChangeMeshRenders(false);
			// With the default delay of 0.4, the normal effect replaces the close effect 0.4
			// seconds later.
			Invoke("CreateNormalEffect", delay);
			break;
		case ChameberEffectType.opentEffect:
			SetChangeMeshRenders(true);
			CreatEffectObj (opentEffect);
			break;
		case ChameberEffectType.lockedEffect:
			CreatEffectObj (lockedEffect);
			break;
		case ChameberEffectType.unlockedEffect:
			CreatEffectObj (unlockedEffect);
			SetChangeMeshRenders(true);
			break;
		}
	}

	private void DeleteInvoke(){
		if(IsInvoking("CreateNormalEffect")){
			CancelInvoke("CreateNormalEffect");
		}
	}

	public void CreateNormalEffect(){
		DestoryCurrentEffectObject ();
		CreatEffectObj(normalEffect);
	}

	public void DestoryCurrentEffectObject(){
		if (currentEffectObj == null) {		    
			return;
		}

		DestroyObject(currentEffectObj);
		// Nulling the field lets later calls treat the chamber as having no effect, even before
		// Unity finishes destroying the object.
		currentEffectObj = null;
	}

	private void CreatEffectObj(GameObject effectObj){
        if (effectObj == null)
        {
			return;
		}
        
        // When this object is inactive, nothing is spawned and currentEffectObj stays null.
        if (!gameObject.activeSelf)
        {
			return;
		}

		GameObject goEffect = Instantiate(effectObj) as GameObject;
		Transform transEffect = goEffect.transform;
		// Parenting first and then resetting the local values centres the effect on the chamber
		// with no extra rotation.
		transEffect.parent = transform;
		transEffect.localScale = Vector3.one;
		transEffect.localPosition = Vector3.zero;
		transEffect.localRotation = Quaternion.Euler(0, 0, 0);

		currentEffectObj = goEffect;
	}

	private void SetChangeMeshRenders(bool meshEnable){
		if (meshRenders == null || meshRenders.Length == 0) {
			return;
		}

		foreach (MeshRenderer meshRender in meshRenders) {
			// Null entries are skipped, so a gap in the array does not stop the other renderers
			// from being updated.
			if(meshRender == null){
				continue;					
			}
			meshRender.enabled = meshEnable;
		}
	}
}
