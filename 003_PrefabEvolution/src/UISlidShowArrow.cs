/*
 * Moves the slideshow one page when its arrow is clicked. It starts the shared slide animation one
 * item width to the left or right, and changes UISlidMgr's index only if the animation started.
 * UISlidMgr then rebuilds the page when the animation ends.
 */
using UnityEngine;

public class UISlidShowArrow : MonoBehaviour {

    public enum ArrowType
    {
        RightArrow,
        LeftArrow,
    }
    public ArrowType direction = ArrowType.RightArrow;
    public bool playSound = false;

    void OnClick()
    {
        switch (direction)
        {
            case ArrowType.LeftArrow:
                LeftArrow();
                break;
            case ArrowType.RightArrow:
                RightArrow();
                break;
        }
    }

    void LeftArrow()
    {
        if (UISlidAnimMgr.Instance.PlayAnim("MoveX", UISlidMgr.itemWidth))
        {
            UISlidMgr.Instance.index--;
        }
    }

    void RightArrow()
    {
        if (UISlidAnimMgr.Instance.PlayAnim("MoveX", -UISlidMgr.itemWidth))
        {
            UISlidMgr.Instance.index++;
        }
    }

    void PlaySound()
    {
        if (playSound)
        {
            SoundMgr.PlayChamberMoveSound();
        }
    }
}
