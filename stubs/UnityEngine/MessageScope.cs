// Part of the UnityEngine stand-in (not Unity's): which objects a message goes to (SendMessage, SendMessageUpwards).
namespace UnityEngine
{
    internal enum MessageScope { Self, Upwards }
}
