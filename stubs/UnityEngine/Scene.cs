// Stand-in for the Unity engine (Object.Instantiate, Animator speed/clips/state info, RuntimeAnimatorController, AnimationClip, Renderer.material, Material.color, ParticleSystem sizes): not Unity's code; written from the callers in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        // Copies the GameObject (of a component: its GameObject, giving back the copy's component) with its children and components.
        // Fields are copied as Unity serializes them (public or [SerializeField]; every field of the engine's own components);
        // references into the copied hierarchy point to the copies. Awake/OnEnable run once everything is copied.
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (!src) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(src, null, map);
            copy.name = src.name + "(Clone)";
            foreach (var kv in map) if (kv.Key is Component c) CopyFields(c, (Component)kv.Value, map);
            copy.m_active = src.m_active;
            Engine.Sync(copy);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { m_active = false };
            if (src.transform is RectTransform) go.AddComponent<RectTransform>();
            go.transform.SetParent(parent, false);
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (Component c in src.components.ToArray())
            {
                if (c is Transform || !c) continue;
                Component d = go.components.Find(e => e.GetType() == c.GetType() && !map.ContainsValue(e)); // added by RequireComponent
                map[c] = d ?? go.AddComponent(c.GetType());
            }
            foreach (Transform t in src.transform.m_children.ToArray()) CloneTree(t.gameObject, go.transform, map);
            if (parent != null) go.m_active = src.m_active;
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform ft)
            {
                to.transform.localPosition = ft.localPosition;
                to.transform.localRotation = ft.localRotation;
                to.transform.localScale = ft.localScale;
            }
            if (from is Behaviour fb) ((Behaviour)to).m_enabled = fb.m_enabled;
            foreach (FieldInfo f in SerializedFields(from.GetType())) f.SetValue(to, Remap(f.GetValue(from), map));
        }

        // The fields Unity serializes, up to the engine's base classes: public or [SerializeField] ones, every field of the engine's own types.
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (engine || (f.IsPublic && !f.IsNotSerialized) || f.IsDefined(typeof(SerializeField), true)) yield return f;
                }
            }
        }

        // An instance of a [Serializable] class of the game or the engine (LuaField, a UnityEvent) is copied, as Unity serializes it by value.
        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out Object c) ? c : o;
            Type type = v?.GetType();
            if (type != null && type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !(v is Delegate) && !(type.Namespace ?? "").StartsWith("System"))
            {
                object copy = Activator.CreateInstance(type, true);
                foreach (FieldInfo f in SerializedFields(type)) f.SetValue(copy, Remap(f.GetValue(v), map));
                return copy;
            }
            if (v is Array a)
            {
                a = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
                return a;
            }
            if (v is IList l && v.GetType().IsGenericType)
            {
                var n = (IList)Activator.CreateInstance(v.GetType());
                foreach (object x in l) n.Add(Remap(x, map));
                return n;
            }
            return v;
        }
    }

    // The controller's clips: a state plays the clip of its own name (stand-in: set by the host or a test).
    public partial class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public partial class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public partial class Animator
    {
        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public void Play(string stateName, int layer, float normalizedTime) => Play(stateName, layer);

        // The state last played, with the length of its clip; the stand-in makes no transitions, so the next state is always empty.
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            if (currentState == null) return default;
            string shortName = currentState.Substring(currentState.LastIndexOf('.') + 1);
            AnimationClip clip = runtimeAnimatorController == null ? null : Array.Find(runtimeAnimatorController.animationClips, c => c.name == shortName);
            return new AnimatorStateInfo { shortNameHash = StringToHash(shortName), length = clip == null ? 0f : clip.length };
        }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) => default;
    }

    public partial struct AnimatorStateInfo
    {
        public int shortNameHash { get; internal set; }
        public float length { get; internal set; }
    }

    public partial class Renderer
    {
        Material m_material;
        public Material material { get => m_material ??= new Material(); set => m_material = value; }
    }

    public partial class Material
    {
        public Color color { get; set; } = Color.white;
    }

    public sealed partial class ParticleSystem
    {
        public float startSize { get; set; } = 1f;
        public float startSpeed { get; set; } = 5f;
    }
}
