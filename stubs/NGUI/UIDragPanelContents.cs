// Stand-in for NGUI 2.x UIDragPanelContents: marks an object whose drags would scroll
// draggablePanel; there are no touches to forward here.
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
    public UIDraggablePanel draggablePanel;
}
