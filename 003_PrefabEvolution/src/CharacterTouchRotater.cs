/*
 * While enabled, puts the touch controller into swipe-for-rotate mode and turns held rotate
 * buttons into short tweens. Each tween update calls PreviewStage.Rotate with the stored velocity.
 * Disabling hands the controller back and stops any running tween.
 */
using UnityEngine;

public class CharacterTouchRotater : MonoBehaviour 
{
    public float angleVel = 0.08f;
    public float rotateTime = 0.25f;
    public float coolDownTime = 0.01f;
    
    private float m_nextFireTime = 0;
    private float m_velocity = 0;
    
    void OnEnable() 
    {
        TouchScreenController.Instance.Enable( TouchScreenController.SwipeToButtonType.ForRotate );		
        m_nextFireTime = 0;
    }

    void OnDisable()
    {
        TouchScreenController.Instance.Disable();

        iTween.Stop( gameObject );
    }

	void Update () 
    {       
        if (ControllerMgr.GetButton(ButtonMapping.CameraRotateClockwise))
        {
            UpdateWithController(-angleVel, rotateTime);
        }
        else if (ControllerMgr.GetButton(ButtonMapping.CameraRotateAnticlockwise))
        {
            UpdateWithController(angleVel, rotateTime);
        }
	}

    void UpdateWithController(float velocity, float time)
    {
	    // Restarts are limited to once per coolDownTime, so a held button keeps restarting a fresh
	    // tween.
	    if (m_nextFireTime <= Time.time)
        {
            m_nextFireTime = Time.time + coolDownTime;
            RotateCharacter(velocity, time);            
        }                     
    }

    void RotateCharacter(float velocity, float time)
    {
        if (!PreviewStage.Instance.IsVisible)
        {   
            return;
        }

        m_velocity = velocity;
        // Stopping first ensures only one tween drives the rotation; overlapping tweens would each
        // rotate on every frame.
        iTween.Stop( gameObject );
        // The tweened value itself is ignored. The tween only supplies rotateTime seconds of
        // OnUpdate calls, each turning by m_velocity, so the total turn depends on frame rate. For
        // example, 0.25 s at 60 fps is about 15 calls × 0.08 = 1.2.
        iTween.ValueTo( gameObject, iTween.Hash( "from", 0, "to", time, "time", time, "easetype", iTween.EaseType.linear, "onupdate", "OnUpdate" ) );
    }

    void OnUpdate(float val)
    {
        if (!PreviewStage.Instance.IsVisible)
        {
            return;
        }

        PreviewStage.Instance.Rotate(m_velocity);
    }
}
