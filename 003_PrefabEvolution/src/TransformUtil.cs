using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Transform helpers. Paths are Transform.Find paths: child names joined by '/', relative to a
/// root that is not part of the path.
/// </summary>
public static class TransformUtil
{
    public static void ResetTransformLocal(this Transform trans)
    {
        trans.localPosition = Vector3.zero;
        trans.localRotation = Quaternion.identity;
        trans.localScale = Vector3.one;
    }

    public static void SetLayer(Transform trans, int layer)
    {
        SetLayer(trans, layer, false);
    }

    public static void SetLayer(Transform trans, int layer, bool recursive)
    {
        trans.gameObject.layer = layer;
        if (!recursive)
        {
            return;
        }

        for (int i = 0; i < trans.childCount; i++)
        {
            SetLayer(trans.GetChild(i), layer, true);
        }
    }

    /// <summary>
    /// Converts a point in from's local space into to's local space.
    /// </summary>
    public static Vector3 TransformPoint(Transform from, Vector3 point, Transform to)
    {
        return to.InverseTransformPoint(from.TransformPoint(point));
    }

    public static Transform FindChildTransform(Transform root, string path)
    {
        if (root == null || string.IsNullOrEmpty(path))
        {
            return null;
        }
        return root.Find(path);
    }

    /// <summary>
    /// The first transform named name anywhere below root, searched breadth first.
    /// </summary>
    public static Transform FindChildTransform2(Transform root, string name)
    {
        Queue<Transform> queue = new Queue<Transform>();
        queue.Enqueue(root);
        while (queue.Count > 0)
        {
            Transform trans = queue.Dequeue();
            for (int i = 0; i < trans.childCount; i++)
            {
                Transform child = trans.GetChild(i);
                if (child.name == name)
                {
                    return child;
                }
                queue.Enqueue(child);
            }
        }
        return null;
    }

    /// <summary>
    /// Walks path from root and creates each missing transform on the way. A created transform takes
    /// the recorded attribute of its name when attributes has one, else an identity local transform.
    /// </summary>
    public static Transform CreateChildTransform(Transform root, string path, IDictionary<string, TransformAttribute> attributes)
    {
        Transform parent = root;
        foreach (string name in path.Split('/'))
        {
            if (name.Length == 0)
            {
                continue;
            }

            Transform child = parent.Find(name);
            if (child == null)
            {
                child = new GameObject(name).transform;
                child.parent = parent;

                TransformAttribute attribute;
                if (attributes != null && attributes.TryGetValue(name, out attribute))
                {
                    attribute.Restore(child);
                }
                else
                {
                    ResetTransformLocal(child);
                }
                child.gameObject.layer = parent.gameObject.layer;
            }
            parent = child;
        }
        return parent;
    }

    /// <summary>
    /// The path from root to child, or null when child is not below root.
    /// </summary>
    public static string CalRelativePath(Transform root, Transform child)
    {
        if (root == null || child == null || child == root)
        {
            return null;
        }

        List<string> names = new List<string>();
        Transform trans = child;
        while (trans != null && trans != root)
        {
            names.Add(trans.name);
            trans = trans.parent;
        }
        if (trans == null)
        {
            return null;
        }

        names.Reverse();
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < names.Count; i++)
        {
            if (i > 0)
            {
                sb.Append('/');
            }
            sb.Append(names[i]);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Adds delta to the depth of every widget at or below trans.
    /// </summary>
    public static void ChangeDepth(Transform trans, int delta)
    {
        foreach (UIWidget widget in trans.GetComponentsInChildren<UIWidget>(true))
        {
            widget.depth += delta;
        }
    }

    public static void SetLocalX(Transform trans, float x)
    {
        Vector3 pos = trans.localPosition;
        pos.x = x;
        trans.localPosition = pos;
    }

    public static void SetLocalY(Transform trans, float y)
    {
        Vector3 pos = trans.localPosition;
        pos.y = y;
        trans.localPosition = pos;
    }

    public static void SetLocalZ(Transform trans, float z)
    {
        Vector3 pos = trans.localPosition;
        pos.z = z;
        trans.localPosition = pos;
    }

    public static void SetLocalScaleX(Transform trans, float x)
    {
        Vector3 scale = trans.localScale;
        scale.x = x;
        trans.localScale = scale;
    }

    /// <summary>
    /// Sets the alpha of the widgets on trans, and with recursive of those below it too.
    /// </summary>
    public static void SetAlpha(Transform trans, bool recursive, float alpha)
    {
        UIWidget[] widgets = recursive ? trans.GetComponentsInChildren<UIWidget>(true) : trans.GetComponents<UIWidget>();
        foreach (UIWidget widget in widgets)
        {
            widget.alpha = alpha;
        }
    }

    /// <summary>
    /// Instantiates template under parent, keeping the template's local position, rotation and
    /// scale and taking the parent's layer.
    /// </summary>
    public static GameObject CopyTo(GameObject parent, GameObject template)
    {
        GameObject go = Object.Instantiate(template) as GameObject;
        Transform trans = go.transform;
        Transform templateTrans = template.transform;
        trans.parent = parent.transform;
        trans.localPosition = templateTrans.localPosition;
        trans.localRotation = templateTrans.localRotation;
        trans.localScale = templateTrans.localScale;
        go.layer = parent.layer;
        return go;
    }

    /// <summary>
    /// Parents child to parent; with keepLocal the child keeps its local position, rotation and
    /// scale, else its world placement.
    /// </summary>
    public static void AttachChild(Transform parent, Transform child, bool keepLocal)
    {
        Vector3 pos = child.localPosition;
        Quaternion rot = child.localRotation;
        Vector3 scale = child.localScale;

        child.parent = parent;

        if (keepLocal)
        {
            child.localPosition = pos;
            child.localRotation = rot;
            child.localScale = scale;
        }
    }

    public static void MoveChildrenTo(Transform from, Transform to, bool keepLocal)
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < from.childCount; i++)
        {
            children.Add(from.GetChild(i));
        }
        foreach (Transform child in children)
        {
            AttachChild(to, child, keepLocal);
        }
    }

    /// <summary>
    /// Destroys every child of trans. They leave the hierarchy at once (Destroy itself waits for the
    /// end of the frame), so a grid repositioned right after no longer counts them.
    /// </summary>
    public static void Clear(Transform trans)
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < trans.childCount; i++)
        {
            children.Add(trans.GetChild(i));
        }
        foreach (Transform child in children)
        {
            child.parent = null;
            Object.Destroy(child.gameObject);
        }
    }

    public static void DestroyChildrenImmediate(Transform trans)
    {
        for (int i = trans.childCount - 1; i >= 0; i--)
        {
            Object.DestroyImmediate(trans.GetChild(i).gameObject);
        }
    }
}
