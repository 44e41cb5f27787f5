// The stand-in's asset files (read from Resources/ and from AssetBundles).
//
// Which file a load finds: Resources.Load("UI/Screen", type) reads Resources/UI/Screen.<ext>;
//   GameObject, or a Component type (the component of the prefab's root)  .prefab
//   TextAsset                                     .txt .csv .bytes .xml .json (any other extension)
//   Texture / Texture2D                           .png .jpg (size from the header; pixels are not kept)
//   AudioClip                                     .wav .ogg .mp3 (an empty clip)
//   ScriptableObject or any other Object type     .asset (JSON, below)
//   no type (Object)                              the first of .prefab, .asset, text, image, audio
//
// Prefab (.prefab, JSON):
//   { "name": "Root",                        the root's name is always the file name
//     "active": true, "layer": 0, "tag": "Untagged",
//     "position": [x,y,z], "rotation": [x,y,z] (Euler degrees) or [x,y,z,w], "scale": [x,y,z],
//     "components": [
//       { "type": "UILabel",                 a class name from any loaded assembly (the game's, NGUI, the
//                                            plug-ins, UnityEngine); "Transform" sets the transform's members
//         "enabled": true,                   Behaviours only
//         "text": "Hi", ... }                fields (or settable properties) by name, see Values
//     ],
//     "children": [ { ...same as the root... } ] }
//   A member name is looked up as written, then as mName, m_name and _name (NGUI keeps its data in mText...);
//   a member named like a reserved key ("type", "enabled") is written with a leading '@' ("@type").
//
// Values convert to the member's type:
//   numbers, true/false, strings; enums by name ("A, B" for flags) or number;
//   Vector2/3/4, Quaternion (3 numbers = Euler), Color ([r,g,b] or [r,g,b,a]), Color32, Rect [x,y,w,h]:
//     arrays of numbers (or objects with their field names);
//   arrays and List<T>: JSON arrays; Dictionary<K,V>: JSON objects;
//   [Serializable] classes and structs: JSON objects ("type" may name a subclass);
//   a class with a constructor taking one array (AnimationCurve from Keyframes [time, value, ...]): a JSON array;
//   UnityEngine.Object references:
//     { "ref": "Panel/Button" }             an object of this prefab by path from the root ("" = the root):
//                                           the GameObject, its Transform, or its component of the member's
//                                           type ("component": "UILabel" picks one by class name)
//     { "asset": "Textures/x" } or "Textures/x"   an asset by Resources path (in a bundle: its own entry first)
//     { "type": "AnimationClip", ... }      an inline asset object (not a component), fields as above
//     null
//
// Asset (.asset, JSON): { "type": "GameConfiguration", ...fields as above }. Without "type" the class is the
// one the load asked for, or the one named like the file. A ScriptableObject gets Awake and OnEnable after its
// fields are filled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    internal static class AssetLoader
    {
        private const BindingFlags InstanceAll = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private sealed class Context
        {
            public AssetSource Source;
            public GameObject Root;
            public string AssetPath;
        }

        private static JsonDocument Parse(byte[] data)
        {
            int start = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
            return JsonDocument.Parse(new ReadOnlyMemory<byte>(data, start, data.Length - start),
                new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip });
        }

        // ---- prefabs -------------------------------------------------------------------------

        internal static GameObject LoadPrefab(byte[] data, string name, string path, AssetSource source, Action<Object> register)
        {
            using (JsonDocument doc = Parse(data))
            {
                Context ctx = new Context { Source = source, AssetPath = path };
                List<KeyValuePair<Object, JsonElement>> fills = new List<KeyValuePair<Object, JsonElement>>();
                GameObject root;
                Engine.AssetScope++;
                try
                {
                    root = BuildObject(doc.RootElement, null, ctx, fills);
                    root.name = name;
                    root.m_assetPath = path;
                    ctx.Root = root;
                    register(root);
                    foreach (KeyValuePair<Object, JsonElement> fill in fills)
                    {
                        FillMembers(fill.Key, fill.Value, ctx, true);
                        Behaviour b = fill.Key as Behaviour;
                        JsonElement enabled;
                        if (b != null && fill.Value.TryGetProperty("enabled", out enabled)) b.SetEnabledSilently(ToBool(enabled));
                    }
                }
                finally
                {
                    Engine.AssetScope--;
                }
                return root;
            }
        }

        private static GameObject BuildObject(JsonElement json, Transform parent, Context ctx, List<KeyValuePair<Object, JsonElement>> fills)
        {
            if (json.ValueKind != JsonValueKind.Object) throw new FormatException("a prefab object must be a JSON object");
            JsonElement e;
            string name = json.TryGetProperty("name", out e) && e.ValueKind == JsonValueKind.String ? e.GetString() : "GameObject";
            GameObject go = new GameObject(name);
            if (json.TryGetProperty("active", out e)) go.m_activeSelf = ToBool(e);
            if (json.TryGetProperty("layer", out e)) go.layer = (int)ToDouble(e);
            if (json.TryGetProperty("tag", out e) && e.ValueKind == JsonValueKind.String) go.tag = e.GetString();
            Transform t = go.transform;
            if (parent != null)
            {
                t.m_parent = parent;
                parent.m_children.Add(t);
            }
            if (json.TryGetProperty("position", out e)) t.localPosition = (Vector3)ConvertValue(e, typeof(Vector3), ctx);
            if (json.TryGetProperty("rotation", out e)) t.localRotation = (Quaternion)ConvertValue(e, typeof(Quaternion), ctx);
            if (json.TryGetProperty("scale", out e)) t.localScale = (Vector3)ConvertValue(e, typeof(Vector3), ctx);
            if (json.TryGetProperty("components", out e) && e.ValueKind == JsonValueKind.Array)
            {
                HashSet<Component> claimed = new HashSet<Component>(ReferenceEqualityComparer.Instance);
                foreach (JsonElement cj in e.EnumerateArray())
                {
                    JsonElement te;
                    string typeName = cj.TryGetProperty("type", out te) ? te.GetString() : null;
                    Type type = TypeFinder.Find(typeName);
                    if (type == null || !typeof(Component).IsAssignableFrom(type))
                    {
                        Debug.LogWarning("[engine] prefab " + ctx.AssetPath + ": unknown component type '" + typeName + "' on " + name);
                        continue;
                    }
                    // a component that an earlier one's [RequireComponent] added is taken, not added twice
                    Component c = null;
                    if (type == typeof(Transform)) c = t;
                    else
                    {
                        foreach (Component existing in go.m_components)
                            if (existing.GetType() == type && !claimed.Contains(existing)) { c = existing; break; }
                        if (c == null) c = go.AddComponent(type);
                    }
                    if (c == null) continue;
                    claimed.Add(c);
                    fills.Add(new KeyValuePair<Object, JsonElement>(c, cj));
                }
            }
            if (json.TryGetProperty("children", out e) && e.ValueKind == JsonValueKind.Array)
            {
                foreach (JsonElement child in e.EnumerateArray()) BuildObject(child, t, ctx, fills);
            }
            return go;
        }

        // ---- .asset files --------------------------------------------------------------------

        internal static Object LoadAsset(byte[] data, string name, string path, Type requested, AssetSource source, Action<Object> register)
        {
            using (JsonDocument doc = Parse(data))
            {
                JsonElement json = doc.RootElement;
                Type type = null;
                JsonElement e;
                if (json.TryGetProperty("type", out e) && e.ValueKind == JsonValueKind.String)
                {
                    type = TypeFinder.Find(e.GetString());
                    if (type == null) throw new FormatException("unknown asset type '" + e.GetString() + "'");
                }
                if (type == null && requested != null && !requested.IsAbstract && requested != typeof(Object) && requested != typeof(ScriptableObject)) type = requested;
                if (type == null) type = TypeFinder.Find(name);
                if (type == null || !typeof(Object).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject))
                    throw new FormatException("the asset's class is not known (give \"type\")");
                Context ctx = new Context { Source = source, AssetPath = path };
                Object obj = typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateSilently(type) : (Object)CreateInstance(type);
                obj.name = name;
                obj.m_assetPath = path;
                register(obj);
                FillMembers(obj, json, ctx, false);
                ScriptableObject so = obj as ScriptableObject;
                if (so != null) ScriptableObject.SendCreated(so);
                return obj;
            }
        }

        // ---- members -------------------------------------------------------------------------

        private static readonly HashSet<string> s_reserved = new HashSet<string> { "type", "enabled" };

        private static void FillMembers(object target, JsonElement json, Context ctx, bool isComponent)
        {
            if (json.ValueKind != JsonValueKind.Object) return;
            foreach (JsonProperty p in json.EnumerateObject())
            {
                if (s_reserved.Contains(p.Name)) continue;
                if (target is Object && p.Name == "name" && !(target is Component))
                {
                    ((Object)target).name = p.Value.GetString();
                    continue;
                }
                try
                {
                    SetMember(target, p.Name.StartsWith("@") ? p.Name.Substring(1) : p.Name, p.Value, ctx);
                }
                catch (Exception e)
                {
                    Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                    Debug.LogWarning("[engine] " + (ctx.AssetPath ?? "asset") + ": " + target.GetType().Name + "." + p.Name + ": " + inner.Message);
                }
            }
        }

        /// <summary>Sets a field or settable property by name; returns false (with a warning) if none.</summary>
        private static bool SetMember(object target, string name, JsonElement value, Context ctx)
        {
            Type type = target.GetType();
            // Any instance field can be filled, including private ones without [SerializeField]
            // and readonly ones; when no field matches, a settable property is set instead.
            // Unity's serializer fills only public or [SerializeField] fields and never
            // properties.
            FieldInfo f = FindField(type, name);
            if (f != null)
            {
                object current = f.GetValue(target);
                f.SetValue(target, ConvertValue(value, f.FieldType, ctx, current));
                return true;
            }
            PropertyInfo pi = FindProperty(type, name);
            if (pi != null)
            {
                pi.SetValue(target, ConvertValue(value, pi.PropertyType, ctx));
                return true;
            }
            // Unity drops the data of a serialized field that its class no longer has, with no
            // message. Here every such key logs this warning, and the object's other keys are
            // still filled.
            Debug.LogWarning("[engine] " + (ctx.AssetPath ?? "asset") + ": " + type.Name + " has no member '" + name + "'");
            return false;
        }

        internal static FieldInfo FindField(Type type, string name)
        {
            string cap = name.Length > 0 ? char.ToUpperInvariant(name[0]) + name.Substring(1) : name;
            foreach (string candidate in new[] { name, "m" + cap, "m_" + name, "m_" + cap, "_" + name })
            {
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    FieldInfo f = t.GetField(candidate, InstanceAll | BindingFlags.DeclaredOnly);
                    if (f != null && !f.IsLiteral) return f;
                }
            }
            return null;
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(name, InstanceAll | BindingFlags.DeclaredOnly);
                if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0) return p;
            }
            return null;
        }

        // ---- values --------------------------------------------------------------------------

        private static object ConvertValue(JsonElement v, Type t, Context ctx)
        {
            return ConvertValue(v, t, ctx, null);
        }

        private static object ConvertValue(JsonElement v, Type t, Context ctx, object current)
        {
            if (v.ValueKind == JsonValueKind.Null || v.ValueKind == JsonValueKind.Undefined)
                return t.IsValueType ? Activator.CreateInstance(t) : null;

            Type nullable = Nullable.GetUnderlyingType(t);
            // Unity's serializer skips Nullable fields. Here the value converts to the underlying
            // type, so 5 for an int? gives 5, while JSON null (caught above) gives null.
            if (nullable != null) return ConvertValue(v, nullable, ctx, null);

            if (t == typeof(string))
                return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (t == typeof(bool)) return ToBool(v);
            if (t.IsEnum) return ToEnum(v, t);
            if (t.IsPrimitive || t == typeof(decimal))
            {
                if (v.ValueKind == JsonValueKind.String)
                    return Convert.ChangeType(double.Parse(v.GetString(), CultureInfo.InvariantCulture), t, CultureInfo.InvariantCulture);
                if (t == typeof(long)) return v.GetInt64();
                if (t == typeof(ulong)) return v.GetUInt64();
                if (t == typeof(char)) return (char)v.GetInt32();
                return Convert.ChangeType(v.GetDouble(), t, CultureInfo.InvariantCulture);
            }
            // Unity cannot serialize System.Type fields. Here the JSON string names the class, and
            // TypeFinder resolves it.
            if (t == typeof(Type)) return TypeFinder.Find(v.GetString());
            // Unity does not serialize fields of type object. Here a number becomes a double (3
            // gives 3.0), true or false becomes a bool, a string stays itself, and an array or
            // object becomes its raw JSON text.
            if (t == typeof(object))
            {
                switch (v.ValueKind)
                {
                    case JsonValueKind.String: return v.GetString();
                    case JsonValueKind.Number: return v.GetDouble();
                    case JsonValueKind.True: return true;
                    case JsonValueKind.False: return false;
                    default: return v.GetRawText();
                }
            }

            if (typeof(Object).IsAssignableFrom(t)) return ToObjectReference(v, t, ctx);

            if (t == typeof(Quaternion) && v.ValueKind == JsonValueKind.Array && v.GetArrayLength() == 3)
            {
                float[] e = Floats(v);
                return Quaternion.Euler(e[0], e[1], e[2]);
            }
            if (t == typeof(Color) && v.ValueKind == JsonValueKind.Array && v.GetArrayLength() == 3)
            {
                float[] c = Floats(v);
                return new Color(c[0], c[1], c[2], 1f);
            }

            // Unity's serializer skips jagged arrays and lists of lists. Here each element
            // converts by recursion, so [[1,2],[3]] fills an int[][] whose rows have lengths 2 and
            // 1.
            if (t.IsArray)
            {
                Type et = t.GetElementType();
                if (v.ValueKind != JsonValueKind.Array) throw new FormatException("expected an array for " + t.Name);
                Array arr = Array.CreateInstance(et, v.GetArrayLength());
                int i = 0;
                foreach (JsonElement item in v.EnumerateArray()) arr.SetValue(ConvertValue(item, et, ctx), i++);
                return arr;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = t.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(t);
                if (v.ValueKind != JsonValueKind.Array) throw new FormatException("expected an array for List<" + et.Name + ">");
                foreach (JsonElement item in v.EnumerateArray()) list.Add(ConvertValue(item, et, ctx));
                return list;
            }
            // Unity's serializer skips Dictionary fields. Here each JSON property becomes an
            // entry: a string key takes the name as it is, an enum key parses it ignoring case,
            // and other keys go through Convert.ChangeType, so "2" becomes 2 for an int key.
            if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(Dictionary<,>)) && v.ValueKind == JsonValueKind.Object)
            {
                Type[] args = t.GetGenericArguments();
                IDictionary dict = (IDictionary)Activator.CreateInstance(t);
                foreach (JsonProperty p in v.EnumerateObject())
                {
                    object key = args[0] == typeof(string) ? p.Name : ConvertScalar(p.Name, args[0]);
                    dict[key] = ConvertValue(p.Value, args[1], ctx);
                }
                return dict;
            }

            if (v.ValueKind == JsonValueKind.Array)
            {
                // a struct from its constructor's numbers (Vector3, Rect, Color32...) or a class from an
                // array constructor (AnimationCurve(params Keyframe[]))
                object built = FromArray(v, t, ctx);
                if (built != null) return built;
                throw new FormatException("cannot make a " + t.Name + " from an array");
            }

            if (v.ValueKind == JsonValueKind.Object)
            {
                Type actual = t;
                JsonElement te;
                if (v.TryGetProperty("type", out te) && te.ValueKind == JsonValueKind.String)
                {
                    Type named = TypeFinder.Find(te.GetString());
                    if (named != null && t.IsAssignableFrom(named)) actual = named;
                }
                object obj = current != null && actual == current.GetType() && !actual.IsValueType ? current : CreateInstance(actual);
                foreach (JsonProperty p in v.EnumerateObject())
                {
                    if (p.Name == "type" && actual != t) continue;
                    SetMember(obj, p.Name, p.Value, ctx);
                }
                return obj;
            }

            if (v.ValueKind == JsonValueKind.Number || v.ValueKind == JsonValueKind.String || v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False)
            {
                // e.g. LayerMask from an int: an implicit conversion from the scalar
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    if (m.Name != "op_Implicit" || m.ReturnType != t) continue;
                    Type from = m.GetParameters()[0].ParameterType;
                    if (from == typeof(int) && v.ValueKind == JsonValueKind.Number) return m.Invoke(null, new object[] { v.GetInt32() });
                    if (from == typeof(float) && v.ValueKind == JsonValueKind.Number) return m.Invoke(null, new object[] { v.GetSingle() });
                    if (from == typeof(string) && v.ValueKind == JsonValueKind.String) return m.Invoke(null, new object[] { v.GetString() });
                }
            }
            throw new FormatException("cannot convert " + v.ValueKind + " to " + t.Name);
        }

        private static object ConvertScalar(string s, Type t)
        {
            if (t.IsEnum) return Enum.Parse(t, s, true);
            return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }

        private static object FromArray(JsonElement v, Type t, Context ctx)
        {
            int n = v.GetArrayLength();
            foreach (ConstructorInfo c in t.GetConstructors(InstanceAll))
            {
                ParameterInfo[] ps = c.GetParameters();
                if (ps.Length == 1 && ps[0].ParameterType.IsArray && ps[0].ParameterType != typeof(byte[]) && !ps[0].ParameterType.GetElementType().IsPrimitive)
                    return c.Invoke(new[] { ConvertValue(v, ps[0].ParameterType, ctx) });
            }
            foreach (ConstructorInfo c in t.GetConstructors(InstanceAll))
            {
                ParameterInfo[] ps = c.GetParameters();
                if (ps.Length != n) continue;
                bool ok = true;
                foreach (ParameterInfo p in ps) ok &= p.ParameterType.IsPrimitive;
                if (!ok) continue;
                object[] args = new object[n];
                int i = 0;
                foreach (JsonElement item in v.EnumerateArray())
                {
                    args[i] = ConvertValue(item, ps[i].ParameterType, ctx);
                    i++;
                }
                return c.Invoke(args);
            }
            // fields in declaration order (a struct without such a constructor)
            if (t.IsValueType)
            {
                object boxed = Activator.CreateInstance(t);
                FieldInfo[] fields = t.GetFields(BindingFlags.Instance | BindingFlags.Public);
                if (fields.Length < n) return null;
                int i = 0;
                foreach (JsonElement item in v.EnumerateArray())
                {
                    fields[i].SetValue(boxed, ConvertValue(item, fields[i].FieldType, ctx));
                    i++;
                }
                return boxed;
            }
            return null;
        }

        private static Object ToObjectReference(JsonElement v, Type t, Context ctx)
        {
            if (v.ValueKind == JsonValueKind.String) return LoadReferencedAsset(v.GetString(), t, ctx);
            if (v.ValueKind != JsonValueKind.Object) throw new FormatException("expected a reference object for " + t.Name);
            JsonElement e;
            if (v.TryGetProperty("ref", out e))
            {
                string path = e.GetString() ?? "";
                if (ctx.Root == null) throw new FormatException("{ \"ref\" } is only for prefabs");
                Transform tr = path.Length == 0 || path == "." ? ctx.Root.transform : ctx.Root.transform.Find(path);
                if (tr == null)
                {
                    Debug.LogWarning("[engine] prefab " + ctx.AssetPath + ": no object at '" + path + "'");
                    return null;
                }
                JsonElement ce;
                if (v.TryGetProperty("component", out ce))
                {
                    Component c = tr.gameObject.GetComponent(ce.GetString());
                    if (c == null) Debug.LogWarning("[engine] prefab " + ctx.AssetPath + ": no " + ce.GetString() + " at '" + path + "'");
                    return c;
                }
                if (t.IsAssignableFrom(typeof(GameObject))) return tr.gameObject;
                if (typeof(Component).IsAssignableFrom(t))
                {
                    Component c = tr.gameObject.GetComponent(t);
                    if (c == null) Debug.LogWarning("[engine] prefab " + ctx.AssetPath + ": no " + t.Name + " at '" + path + "'");
                    return c;
                }
                throw new FormatException("a { \"ref\" } cannot fill a " + t.Name);
            }
            if (v.TryGetProperty("asset", out e)) return LoadReferencedAsset(e.GetString(), t, ctx);

            // an inline asset object
            Type actual = t;
            if (v.TryGetProperty("type", out e))
            {
                actual = TypeFinder.Find(e.GetString());
                if (actual == null || !t.IsAssignableFrom(actual)) throw new FormatException("unknown or unfitting type '" + e.GetString() + "'");
            }
            if (actual.IsAbstract || typeof(Component).IsAssignableFrom(actual) || actual == typeof(GameObject))
                throw new FormatException("an inline object cannot be a " + actual.Name + " (use ref or asset)");
            Object obj = typeof(ScriptableObject).IsAssignableFrom(actual) ? ScriptableObject.CreateSilently(actual) : (Object)CreateInstance(actual);
            FillMembers(obj, v, ctx, false);
            ScriptableObject so = obj as ScriptableObject;
            if (so != null) ScriptableObject.SendCreated(so);
            return obj;
        }

        private static Object LoadReferencedAsset(string path, Type t, Context ctx)
        {
            if (string.IsNullOrEmpty(path)) return null;
            Object o = ctx.Source != null ? ctx.Source.LoadReference(path, t) : Resources.Load(path, t);
            if (o == null) Debug.LogWarning("[engine] " + (ctx.AssetPath ?? "asset") + ": asset '" + path + "' (" + t.Name + ") not found");
            return o;
        }

        // ---- helpers -------------------------------------------------------------------------

        /// <summary>An instance of any class: its parameterless constructor (any access) or an uninitialized one.</summary>
        internal static object CreateInstance(Type t)
        {
            if (t.IsValueType) return Activator.CreateInstance(t);
            ConstructorInfo c = t.GetConstructor(InstanceAll, null, Type.EmptyTypes, null);
            if (c != null)
            {
                try
                {
                    return c.Invoke(null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException ?? e;
                }
            }
            return RuntimeHelpers.GetUninitializedObject(t);
        }

        private static float[] Floats(JsonElement v)
        {
            float[] r = new float[v.GetArrayLength()];
            int i = 0;
            foreach (JsonElement e in v.EnumerateArray()) r[i++] = (float)ToDouble(e);
            return r;
        }

        private static double ToDouble(JsonElement v)
        {
            if (v.ValueKind == JsonValueKind.String) return double.Parse(v.GetString(), CultureInfo.InvariantCulture);
            if (v.ValueKind == JsonValueKind.True) return 1;
            if (v.ValueKind == JsonValueKind.False) return 0;
            return v.GetDouble();
        }

        private static bool ToBool(JsonElement v)
        {
            switch (v.ValueKind)
            {
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                case JsonValueKind.Number: return v.GetDouble() != 0;
                case JsonValueKind.String: return bool.Parse(v.GetString());
                default: return false;
            }
        }

        private static object ToEnum(JsonElement v, Type t)
        {
            if (v.ValueKind == JsonValueKind.Number) return Enum.ToObject(t, v.GetInt64());
            return Enum.Parse(t, v.GetString(), true);
        }
    }
}
