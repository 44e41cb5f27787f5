/*
 * For up to eleven frames after each enable, places this object at posX's x, posZ's z, and posY's
 * y plus 6.7% of screen height (72.36 at 1080 pixels).
 */
using UnityEngine;

public class UIMissionButtonPos : MonoBehaviour {
	
	public Transform posX;
	public Transform posY;
	public Transform posZ;
	
	private int count;
	private float offset = 0.067f;
	
	private void OnEnable(){
		count = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(count > 10){
			return;
		}
		
		count++;
		SetPos();
	}
	
	private void SetPos(){
		gameObject.transform.localPosition = new Vector3(posX.localPosition.x, posY.localPosition.y + Screen.height * offset, posZ.localPosition.z);
	}
	
	private void Start() {
	}
	
}
