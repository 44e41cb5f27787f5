/*
 * On click, switches between two UI roots, points the global loading indicator at the one now
 * shown, and relabels the button.
 */
using UnityEngine;

public class UISwitch : MonoBehaviour
{
	
	public GameObject newUI;
	public GameObject oldUI;
	public GameObject newLoadingIndicator;
	public GameObject oldLoadingIndicator;
	
	void Awake()
	{
		UpdateLable();
	}
	
	void OnClick()
	{
		if (newUI.activeSelf) {
			newUI.SetActive(false);
			oldUI.SetActive(true);
			Global.Instance.loadingIndicator = oldLoadingIndicator.GetComponent<UILoadingIndicator>();
		} else {
			newUI.SetActive(true);
			oldUI.SetActive(false);
			Global.Instance.loadingIndicator = newLoadingIndicator.GetComponent<UILoadingIndicator>();
		}
		
		UpdateLable();
	}
	
	void UpdateLable()
	{
		// The label names the UI that the next click switches to.
		GetComponentInChildren<UILabel>().text = newUI.activeSelf? "Old UI" : "New UI";
	}
	
}
