/*
 * Runs one timed shake, configured from a Hashtable that is passed to StartShake. After the delay,
 * each Play call adds one period to runningTime. While that total is below the time, Play tweens
 * out to an offset and back with NGUI TweenPosition, and the tween's finish calls Play again,
 * forming a chain. Once the time is reached, Complete tweens home with HOTween. It then sends the
 * oncomplete message and removes the component.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class CameraShake : MonoBehaviour
{
    private float runningTime,percentage,time;
	private Vector3 initialPosition;
    private Vector3 shakeRange;
	private float frequency;
    public Hashtable args;
    private float middleNumber = 1;
	private float delay;
    /// <summary>
    /// This flag is true only until the first Play, which saves the start position and sends the
    /// onstart message.
    /// </summary>
    private  bool OnEnable = false;

	void Start(){
        Invoke("Play", delay);
	}

    void Play()
    {

        if (OnEnable)
        {

            initialPosition = transform.position;
            ((GameObject)args["onstarttarget"]).SendMessage((string)args["onstart"]);
        }
        OnEnable = false;
        runningTime += frequency;

        if (runningTime < time)
        {
            // ApplyShakePositionTargets runs before UpdatePercentage, so each shake uses the
            // percentage of the previous step. The first shake therefore uses full range.
            TweenUpdate();
        }
        else
        {
            Complete();
        }

    }


	public static void StartShake(GameObject obj, Hashtable args)
	{

		CameraShake shake = obj.AddComponent<CameraShake>();

        shake.args = args;
		// The args value is in shakes per second and is turned into a period. For example, 10
		// becomes 0.1 s, and a time of 1 gives roughly ten shakes. Each value must be a boxed
		// float, because unboxing an int or double with (float) throws.
		shake.frequency = 1.0f / (float) args["frequency"];
        shake.shakeRange = new Vector3((float)args["x"], (float)args["y"], (float)args["z"]);
		shake.time = (float) args["time"];
		shake.delay = (float) args["delay"];

		shake.OnEnable = true;

	}
	
	void TweenUpdate(){
        
		ApplyShakePositionTargets();
		UpdatePercentage();
	}
	
	void ApplyShakePositionTargets(){

		float inverse = 1 - percentage;
		
		Vector3 shakepos = new Vector3();

        // One random factor scales all three axes, so only the size changes. The direction stays
        // fixed and flips sign each call through middleNumber.
        float randomOffect = Random.Range(0.9f, 1f);

        shakepos.x = shakeRange.x * inverse * middleNumber * randomOffect;
        shakepos.y = shakeRange.y * inverse * middleNumber * randomOffect;
        shakepos.z = shakeRange.z * inverse * middleNumber * randomOffect;

		TweenPosition tweenPos = TweenPosition.Begin(gameObject, frequency/2, initialPosition + shakepos);
		tweenPos.onFinished = new UITweener.OnFinished(BackToinitialPos);
		middleNumber *= -1;
	}

	void BackToinitialPos(UITweener tween){
		// The return tween reuses the outward tween's duration, so each shake lasts one full
		// period.
		TweenPosition tweenPos = TweenPosition.Begin(tween.gameObject, tween.duration, initialPosition);
		tweenPos.onFinished = new UITweener.OnFinished(OnBackFinished);
	}

	void OnBackFinished(UITweener tween){
		Play();
	}
	void UpdatePercentage(){

		percentage = runningTime / time;

	}
	void Complete(){
		
		HOTween.To(transform.gameObject.transform, frequency/2, "position", initialPosition);
		Invoke ("OnComplete",frequency/2);
	}
	void OnComplete(){
        ((GameObject)args["oncompletetarget"]).SendMessage((string)args["oncomplete"]);
		Destroy(this);
	}
}
