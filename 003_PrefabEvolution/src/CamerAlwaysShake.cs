/*
 * Shakes the object's transform around a start position until it is told to stop. StartAlwaysShake
 * adds the component and sets the range and period. Start then schedules a cycle every period.
 * Each cycle tweens out to a random offset for half the period, then back for the other half.
 * StopAlwaysShake sets a fade time, and Update shrinks the offsets over that time until the
 * component destroys itself.
 */
using UnityEngine;

using Holoville.HOTween;


public class CamerAlwaysShake : MonoBehaviour {
	
	/// <summary>
	/// The field is static, so every instance shares the position saved by the last Start.
	/// </summary>
	static Vector3 initialPosition;
	
	Vector3 shakeRange;
	float frequency;
	
	bool isShake;
	float percentage;
	float time;
	float startTime;
    float middleNumber = 1;

	void Start(){
		startTime = Time.time;
		initialPosition = transform.position;
		InvokeRepeating("ApplyShakePositionTargets", 0, frequency);	

	}
	
	void Update()
	{
		if(!isShake)
			Complete ();
	}

	public static void StartAlwaysShake(GameObject obj, Vector3 direction, float shakeFrequency)
	{	
		CamerAlwaysShake sp = obj.AddComponent<CamerAlwaysShake>();	
		sp.frequency = shakeFrequency;
		sp.shakeRange = direction;
		sp.isShake=true;
	}
	
	void ApplyShakePositionTargets(){
		// The percentage is zero until the stop begins. For example, at a percentage of 0.25 the
		// offsets are scaled by 0.75.
		float inverse = 1 - percentage;
		
		Vector3 shakepos = new Vector3();
		shakepos.x = Random.Range(-shakeRange.x, shakeRange.x)*middleNumber*inverse;
		shakepos.y = Random.Range(-shakeRange.y, shakeRange.y)*middleNumber*inverse;
		shakepos.z = Random.Range(-shakeRange.z, shakeRange.z)*middleNumber*inverse;
		HOTween.To(transform.gameObject.transform, frequency/2, "position", initialPosition + shakepos);
		Invoke ("BackToInitialPosA",frequency/2);
        middleNumber *= -1;
	}

    public static void StopAlwaysShake(GameObject obj, float time)
    {

        CamerAlwaysShake sp = obj.GetComponent<CamerAlwaysShake>();
        if (sp == null)
            return;
        sp.isShake = false;
        sp.time = time;
        sp.startTime = Time.time;
    }
	void Complete(){
		
		// For example, with a time of 2, one second after the stop the percentage is 0.5.
		percentage = (Time.time - startTime) / time;
		if(percentage >= 1){
			Destroy(this);
			}

			
		}
	void BackToInitialPosA(){
		HOTween.To(transform.gameObject.transform, frequency/2, "position", initialPosition);
	}
}
