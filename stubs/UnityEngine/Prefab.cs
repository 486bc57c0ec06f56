// Stand-in for the Unity engine (prefab assets in bundles, GameObject/Component.GetComponent(string), GameObject.AddComponent(string)): not Unity's code; written from the callers in src/.
// The prefab format is the stand-in's own, not Unity's: a bundle entry whose name ends in ".prefab" is UTF-8 text, one line
// per object: its path under the root ("" is the root, "a/b" is b under a), ':', then its component type names, comma-separated
// (full or short names, looked up in all loaded assemblies). Blank lines and lines starting with '#' are skipped.
// A line "path: Component.member = value" gives a serialized field of that object's component a value (a public or
// [SerializeField] field; of the engine's own components, any field or public property). They are set once every object
// is made, before Awake, and Object.Instantiate copies them. The value, by the member's type:
//   a number, true/false, an enum's name, or a string: the text up to the line's end (or "quoted");
//   an array or List: [value, value, ...]; a [Serializable] class: {field = value, field = value};
//   a GameObject or a component: the path of an object under the root (nothing or "" is the root);
//   a UnityEvent (onClick): a persistent listener "path:Component.Method(argument)", or a [list] of them: the public method
//   of that component, taking the one string argument, or nothing.
// Inside [ ] and { }, a value that is not "quoted" ends at ',', ']' or '}'. Example:
//   : LuaProxy, Canvas
//   : LuaProxy.isPage = true
//   : LuaProxy.fields = [{name = title, type = Text, go = title}, {name = ok, type = Button, go = ok}]
//   title: Text, Label
//   title: Label.OrigText = title
//   title: Label.Key = greeting
//   ok: Image, Button, Bridge
//   ok: Bridge.target =
//   ok: Button.onClick = ok:Bridge.OnAnyEnvent(ok)
//   ani: Animator
//   ani: Animator.states = [PageEnter, PageExit]
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine.Events;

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
            var values = new List<(GameObject, string, string)>();
            foreach (string raw in Encoding.UTF8.GetString(b).Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#') continue;
                int colon = line.IndexOf(':');
                if (colon < 0) throw new FormatException($"prefab {name}: no ':' in \"{line}\"");
                int eq = line.IndexOf('=', colon);
                Transform t = root.transform;
                foreach (string part in line.Substring(0, colon).Split('/', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    Transform child = t.Find(part);
                    if (child == null) (child = new GameObject(part).transform).SetParent(t, false);
                    t = child;
                }
                if (eq >= 0)
                {
                    values.Add((t.gameObject, line.Substring(colon + 1, eq - colon - 1).Trim(), line.Substring(eq + 1).Trim()));
                    continue;
                }
                foreach (string c in line.Substring(colon + 1).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    t.gameObject.AddComponent(c);
                }
            }
            foreach (var (go, member, value) in values)
            {
                try { SetMember(root.transform, go, member, value); }
                catch (Exception e) { throw new FormatException($"prefab {name}: {go.name}: {member} = {value}: {e.Message}", e); }
            }
            foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
            {
                Engine.objects.Remove(t.gameObject);
                foreach (Component c in t.gameObject.components) if (c is MonoBehaviour mb) Engine.behaviours.Remove(mb);
            }
            root.m_active = true;
            return prefabs[name] = root;
        }

        static void SetMember(Transform root, GameObject go, string member, string value)
        {
            int dot = member.LastIndexOf('.');
            Component c = (dot < 0 ? null : go.GetComponent(member.Substring(0, dot).Trim())) ?? throw new Exception("no such component");
            string field = member.Substring(dot + 1).Trim();
            Type ct = c.GetType();
            FieldInfo f = Object.SerializedFields(ct).FirstOrDefault(x => x.Name == field);
            PropertyInfo p = f == null && ct.Assembly == typeof(Object).Assembly ? ct.GetProperty(field) : null;
            Type type = f?.FieldType ?? p?.PropertyType ?? throw new Exception("no serialized field " + field);
            int i = 0;
            object node = Parse(value, ref i, false);
            if (typeof(UnityEventBase).IsAssignableFrom(type))
            {
                var e = (UnityEventBase)(f != null ? f.GetValue(c) : p.GetValue(c));
                foreach (object call in node as List<object> ?? new List<object> { node })
                {
                    Match m = Regex.Match((string)call, @"^(.*?):(.+)\.(\w+)\((.*)\)$");
                    if (!m.Success) throw new Exception("a listener is path:Component.Method(argument)");
                    Component target = Find(root, m.Groups[1].Value).gameObject.GetComponent(m.Groups[2].Value.Trim()) ?? throw new Exception("no component " + m.Groups[2].Value);
                    MethodInfo method = target.GetType().GetMethod(m.Groups[3].Value, new[] { typeof(string) }) ?? target.GetType().GetMethod(m.Groups[3].Value, Type.EmptyTypes)
                        ?? throw new Exception("no method " + m.Groups[3].Value);
                    e.persistentCalls.Add(new UnityEventBase.PersistentCall { target = target, method = method, argument = m.Groups[4].Value });
                }
                return;
            }
            object v = Convert(node, type, root);
            if (f != null) f.SetValue(c, v);
            else p.SetValue(c, v);
        }

        static Transform Find(Transform root, string path) =>
            path.Trim().Length == 0 ? root : root.Find(path.Trim()) ?? throw new Exception("no object " + path);

        static object Convert(object node, Type type, Transform root)
        {
            if (node is string s)
            {
                if (type == typeof(string)) return s;
                if (type == typeof(bool)) return bool.Parse(s);
                if (type.IsEnum) return Enum.Parse(type, s);
                if (type.IsPrimitive) return System.Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
                if (type == typeof(GameObject)) return Find(root, s).gameObject;
                if (typeof(Component).IsAssignableFrom(type)) return Find(root, s).GetComponent(type) ?? throw new Exception($"no {type.Name} on {s}");
            }
            if (node is List<object> list)
            {
                Type element = type.IsArray ? type.GetElementType() : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
                if (element != null)
                {
                    Array a = Array.CreateInstance(element, list.Count);
                    for (int i = 0; i < list.Count; i++) a.SetValue(Convert(list[i], element, root), i);
                    if (type.IsArray) return a;
                    var l = (IList)Activator.CreateInstance(type);
                    foreach (object x in a) l.Add(x);
                    return l;
                }
            }
            if (node is Dictionary<string, object> fields && type.IsDefined(typeof(SerializableAttribute), false))
            {
                object o = Activator.CreateInstance(type, true);
                foreach (var kv in fields)
                {
                    FieldInfo f = Object.SerializedFields(type).FirstOrDefault(x => x.Name == kv.Key) ?? throw new Exception("no serialized field " + kv.Key);
                    f.SetValue(o, Convert(kv.Value, f.FieldType, root));
                }
                return o;
            }
            throw new Exception("not a value of " + type.Name);
        }

        // value := [value, ...] | {name = value, ...} | "text" | text (to the end, or nested: to ',', ']' or '}')
        static object Parse(string s, ref int i, bool nested)
        {
            while (i < s.Length && s[i] == ' ') i++;
            if (i < s.Length && (s[i] == '[' || s[i] == '{'))
            {
                char close = s[i++] == '[' ? ']' : '}';
                var list = new List<object>();
                var fields = new Dictionary<string, object>();
                while (true)
                {
                    while (i < s.Length && s[i] == ' ') i++;
                    if (i >= s.Length) throw new Exception("no closing " + close);
                    if (s[i] == close) { i++; break; }
                    if (close == '}')
                    {
                        int eq = s.IndexOf('=', i);
                        if (eq < 0) throw new Exception("no '=' after a field's name");
                        string key = s.Substring(i, eq - i).Trim();
                        i = eq + 1;
                        fields[key] = Parse(s, ref i, true);
                    }
                    else list.Add(Parse(s, ref i, true));
                    while (i < s.Length && s[i] == ' ') i++;
                    if (i < s.Length && s[i] == ',') i++;
                }
                return close == ']' ? list : fields;
            }
            if (i < s.Length && s[i] == '"')
            {
                int end = s.IndexOf('"', i + 1);
                if (end < 0) throw new Exception("no closing \"");
                string quoted = s.Substring(i + 1, end - i - 1);
                i = end + 1;
                return quoted;
            }
            int start = i;
            if (!nested) i = s.Length;
            else while (i < s.Length && ",]}".IndexOf(s[i]) < 0) i++;
            return s.Substring(start, i - start).Trim();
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
