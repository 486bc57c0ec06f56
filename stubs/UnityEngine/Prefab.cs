// Stand-in for the Unity engine (prefab assets in bundles, GameObject/Component.GetComponent(string), GameObject.AddComponent(string)): not Unity's code; written from the callers in src/.
// The prefab format is the stand-in's own, not Unity's: a bundle entry whose name ends in ".prefab" is UTF-8 text, one line
// per object: its path under the root ("" is the root, "a/b" is b under a), ':', then its component type names, comma-separated
// (full or short names, looked up in all loaded assemblies). Blank lines and lines starting with '#' are skipped.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public partial class AssetBundle
    {
        readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);

        // The template is not part of the scene: its behaviours get no Awake/Update; Object.Instantiate copies it into the scene.
        Object MakePrefab(string name, byte[] b, Type type, string n)
        {
            if (!type.IsAssignableFrom(typeof(GameObject))) return null;
            if (prefabs.TryGetValue(name, out GameObject cached) && cached) return cached;
            var root = new GameObject(n) { m_active = false };
            foreach (string raw in Encoding.UTF8.GetString(b).Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#') continue;
                int colon = line.IndexOf(':');
                if (colon < 0) throw new FormatException($"prefab {name}: no ':' in \"{line}\"");
                Transform t = root.transform;
                foreach (string part in line.Substring(0, colon).Split('/', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    Transform child = t.Find(part);
                    if (child == null) (child = new GameObject(part).transform).SetParent(t, false);
                    t = child;
                }
                foreach (string c in line.Substring(colon + 1).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    t.gameObject.AddComponent(c);
                }
            }
            foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
            {
                Engine.objects.Remove(t.gameObject);
                foreach (Component c in t.gameObject.components) if (c is MonoBehaviour mb) Engine.behaviours.Remove(mb);
            }
            root.m_active = true;
            return prefabs[name] = root;
        }
    }

    public sealed partial class GameObject
    {
        static readonly Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();

        // Unity matches the component's class name.
        public Component GetComponent(string type) => components.Find(c => c && (c.GetType().Name == type || c.GetType().FullName == type));
        public Component AddComponent(string className) => AddComponent(ComponentType(className) ?? throw new ArgumentException("no component type " + className));

        internal static Type ComponentType(string name)
        {
            lock (componentTypes)
            {
                if (componentTypes.TryGetValue(name, out Type found)) return found;
                Assembly[] all = AppDomain.CurrentDomain.GetAssemblies();
                foreach (Assembly a in all)
                {
                    found = a.GetType(name);
                    if (found != null && typeof(Component).IsAssignableFrom(found)) return componentTypes[name] = found;
                }
                foreach (Assembly a in all)
                {
                    Type[] types;
                    try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type t in types)
                    {
                        if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t)) return componentTypes[name] = t;
                    }
                }
                return null;
            }
        }
    }

    public partial class Component
    {
        public Component GetComponent(string type) => m_gameObject.GetComponent(type);
    }
}
