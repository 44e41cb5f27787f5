// Part of the UnityEngine stand-in (not Unity's): finds a type by name in the loaded assemblies.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Finds a type by name in the loaded assemblies (the game's, NGUI's, the plug-ins').</summary>
    internal static class TypeFinder
    {
        private static readonly Dictionary<string, Type> s_cache = new Dictionary<string, Type>();

        internal static Type Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Type found;
            if (s_cache.TryGetValue(name, out found)) return found;
            found = Type.GetType(name, false);
            if (found == null)
            {
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (a.IsDynamic) continue;
                    found = a.GetType(name, false) ?? a.GetType("UnityEngine." + name, false);
                    if (found != null) break;
                }
            }
            if (found == null && LoadReferencedAssemblies()) return Find(name);
            if (found == null)
            {
                // a short name of a namespaced type
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (a.IsDynamic) continue;
                    Type[] types;
                    try { types = a.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type t in types)
                    {
                        if (t != null && t.Name == name && typeof(Object).IsAssignableFrom(t)) { found = t; break; }
                    }
                    if (found != null) break;
                }
            }
            s_cache[name] = found;
            return found;
        }

        private static bool s_referencesLoaded;

        /// <summary>Loads (once) the assemblies that the loaded ones refer to, so that their types can be found.</summary>
        private static bool LoadReferencedAssemblies()
        {
            if (s_referencesLoaded) return false;
            s_referencesLoaded = true;
            HashSet<string> loaded = new HashSet<string>();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) loaded.Add(a.GetName().Name);
            bool any = false;
            for (int round = 0; round < 4; round++)
            {
                bool added = false;
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (a.IsDynamic) continue;
                    foreach (AssemblyName r in a.GetReferencedAssemblies())
                    {
                        if (loaded.Contains(r.Name)) continue;
                        loaded.Add(r.Name);
                        try
                        {
                            Assembly.Load(r);
                            added = true;
                        }
                        catch (Exception) { }
                    }
                }
                if (!added) break;
                any = true;
            }
            return any;
        }
    }
}
