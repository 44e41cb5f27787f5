/*
 * A button hook that forwards to TutorialConller.Instance.SkipTutorial.
 */
using UnityEngine;

public class SkipTutorial : MonoBehaviour
{

    public void SkipTutorialToInitScreen()
    {
        TutorialConller.Instance.SkipTutorial();
    }
}
