/*
 * Rotates the preview stage while a rotate button is held, stepping by anglePerKeyDown at most
 * once per coolDownTime. Clockwise is checked first, so it wins when both are held, and it sends a
 * negative angle.
 */
using UnityEngine;

public class CharacterKeyboardRotater : MonoBehaviour 
{
    public float anglePerKeyDown = 0.08f;
    public float coolDownTime = 0.01f;

    private float m_nextFireTime = 0;

    void OnEnable() 
    {		
        // Resetting to zero lets the first press after re-enabling rotate at once instead of
        // waiting out an old cooldown.
        m_nextFireTime = 0;
    }

	void Update () 
    {
        if (ControllerMgr.GetButton("CameraRotateClockwise"))
        {
            UpdateWithController(-anglePerKeyDown);
        }
        else if (ControllerMgr.GetButton("CameraRotateAnticlockwise"))
        {
            UpdateWithController(anglePerKeyDown);
        }
	}

    void UpdateWithController(float angle)
    {
	    if (m_nextFireTime <= Time.time)
        {
            m_nextFireTime = Time.time + coolDownTime;
            RotateCharacter(angle);            
        }                     
    }

    void RotateCharacter(float angle)
    {
        // Rotation is skipped while the preview stage is hidden, but the cooldown has already been
        // consumed.
        if (!PreviewStage.Instance.IsVisible)
        {   
            return;
        }
        PreviewStage.Instance.Rotate(angle);
    }
}
