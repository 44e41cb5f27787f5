/*
 * Component whose OnEnable hook is empty, so enabling it does nothing.
 */
using UnityEngine;


public class UIDialogMission : MonoBehaviour
{
    private void OnEnable ()
    {
    }
}
