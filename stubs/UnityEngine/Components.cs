// Stand-in for the Unity engine (AudioSource, Animator, AnimatorStateInfo, Canvas, CanvasGroup, Camera, Renderer, SkinnedMeshRenderer, colliders, Rigidbody, ParticleSystem, GUIStyle, ColorUtility, TouchScreenKeyboard): not Unity's code; written from the callers in src/.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    // Plays in game time: isPlaying stays true for clip.length seconds after Play (forever when looping a non-empty clip).
    public partial class AudioSource : Behaviour
    {
        /// <summary>
        /// Imitates Unity components as plain settable properties; only AudioSource, Animator,
        /// Camera and ColorUtility have logic here.
        /// </summary>
        bool playing;
        float startTime;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public float spatialBlend { get; set; }
        public bool isPlaying => playing && clip != null && clip.length > 0f && (loop || Time.time - startTime < clip.length);
        public void Play() { playing = clip != null; startTime = Time.time; }
        public void Stop() { playing = false; }
    }

    // Records the state it was told to play; the states a controller would have are listed in `states` (stand-in only, full paths "Layer.State").
    public partial class Animator : Behaviour
    {
        public readonly List<string> states = new List<string>();
        public string currentState { get; private set; }
        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name) h = (h ^ c) * 16777619;
            return (int)h;
        }
        public void Play(string stateName) => Play(stateName, -1);
        /// <summary>
        /// Only records the name: the layer is ignored and no state is run or blended.
        /// </summary>
        public void Play(string stateName, int layer) { currentState = stateName; }
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration) { currentState = stateName; }
        /// <summary>
        /// Only "Base Layer" is known; Unity returns the index of any layer in the controller.
        /// </summary>
        public int GetLayerIndex(string layerName) => layerName == "Base Layer" ? 0 : -1;
        public bool HasState(int layerIndex, int stateID)
        {
            foreach (string s in states) if (layerIndex == 0 && StringToHash(s.Contains(".") ? s : "Base Layer." + s) == stateID) return true;
            return false;
        }
    }

    public partial struct AnimatorStateInfo { }

    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    public sealed partial class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
    }

    public sealed partial class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }

    public sealed partial class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;

        // Screen point (pixels, z = depth along the view) of a world point.
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float w = Screen.width / 2f, h = Screen.height / 2f, aspect = w / h;
            // The camera always fills the whole screen here; Unity also applies the camera's
            // viewport rect.
            if (orthographic) return new Vector3(w + v.x / (orthographicSize * aspect) * w, h + v.y / orthographicSize * h, v.z);
            float f = 1f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
            return new Vector3(w + v.x / v.z * f / aspect * w, h + v.y / v.z * f * h, v.z);
        }
    }

    public partial class Renderer : Component
    {
        public int sortingOrder { get; set; }
    }

    public partial class SkinnedMeshRenderer : Renderer { }

    public partial class Collider : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    public partial class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public Vector3 center { get; set; }
    }

    public partial class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    public partial class Rigidbody : Component
    {
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
    }

    public sealed partial class ParticleSystem : Component { }

    public sealed partial class GUIStyleState
    {
        public Color textColor { get; set; }
    }

    public sealed partial class GUIStyle
    {
        public int fontSize { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }

    public static partial class ColorUtility
    {
        // "#RGB", "#RRGGBB" or "#RRGGBBAA".
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = new Color(0, 0, 0, 1);
            // Colour names and "#RGBA" are rejected here, though Unity accepts both.
            if (string.IsNullOrEmpty(htmlString) || htmlString[0] != '#') return false;
            string s = htmlString.Substring(1);
            if (s.Length == 3) s = string.Concat(s[0], s[0], s[1], s[1], s[2], s[2]);
            if (s.Length == 6) s += "FF";
            if (s.Length != 8 || !uint.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v)) return false;
            color = new Color((v >> 24) / 255f, ((v >> 16) & 255) / 255f, ((v >> 8) & 255) / 255f, (v & 255) / 255f);
            return true;
        }
    }

    public partial class TouchScreenKeyboard
    {
        public bool done { get; set; }
        public bool wasCanceled { get; set; }
    }
}
