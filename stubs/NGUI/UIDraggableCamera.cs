// Stand-in for NGUI 2.x UIDraggableCamera: a camera dragged by touches; the game only moves its
// transform itself.
public class UIDraggableCamera : IgnoreTimeScale
{
}
