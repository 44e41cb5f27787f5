/*
 * Shows the combined progress of registered tasks. Registering a task activates the object, and
 * unregistering the last one deactivates it. Each Update sets the slider to the mean progress and
 * the label to the description of the last unfinished task.
 */
using UnityEngine;
using System.Collections.Generic;

public class UILoadingIndicator : MonoBehaviour {
	UILabel label;
	UISlider slider;
	
	List<ITask> tasks = new List<ITask>();
	
    void Awake () {
		label = this.GetComponentInChildren<UILabel>();
        slider = this.GetComponentInChildren<UISlider>();
    }
	
    void Update () {
		string taskDesc = label.text;
        slider.sliderValue = CalcTotalProgress(ref taskDesc);
		label.text = taskDesc;
    }
	
	public void Register(ITask task) {
		tasks.Add(task);
		
		if (!gameObject.activeSelf) {
			gameObject.SetActive(true);
		}
	}
	
	public void Unregister(ITask task) {
		tasks.Remove(task);		
		
		if (tasks.Count == 0 && gameObject.activeSelf) {
			gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// With no tasks the total is 1. Tasks at 1 and 0.5 give 0.75, and only the second task's
	/// description is used. If every task is finished, the previous label text stays.
	/// </summary>
	float CalcTotalProgress(ref string lastTaskDesc) {
		if (tasks.Count == 0) return 1;
		
		float progress = 0;
		
		foreach (ITask task in tasks) {
			float pg = task.Progress;
			if (pg != 1) lastTaskDesc = task.Description;
			progress += pg;
		}
		
		return progress / tasks.Count;
	}
}
