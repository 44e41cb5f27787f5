// Stand-in for Unity's UnityEngine.Camera: holds the view settings; nothing renders. Rays follow the perspective set here.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;

        // Normalized viewport rectangle.
        public Rect rect = new Rect(0f, 0f, 1f, 1f);

        // The first enabled camera tagged "MainCamera", else the first enabled camera.
        public static Camera main
        {
            get
            {
                Object[] cameras = FindObjectsOfType(typeof(Camera));
                foreach (Object o in cameras)
                {
                    Camera c = (Camera)o;
                    if (c.CompareTag("MainCamera"))
                        return c;
                }
                // Unity's Camera.main is null when no enabled camera is tagged MainCamera, but
                // this stub falls back to the first camera found.
                return cameras.Length > 0 ? (Camera)cameras[0] : null;
            }
        }

        public Rect pixelRect
        {
            get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Rect pr = pixelRect;
            float px = pr.width > 0f ? (position.x - pr.x) / pr.width * 2f - 1f : 0f;
            float py = pr.height > 0f ? (position.y - pr.y) / pr.height * 2f - 1f : 0f;
            float tanHalf = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float aspect = pr.height > 0f ? pr.width / pr.height : 1f;
            Vector3 local = new Vector3(px * tanHalf * aspect, py * tanHalf, 1f);
            Vector3 dir = transform.rotation * local;
            return new Ray(transform.position + dir * nearClipPlane, dir);
        }
    }
}
