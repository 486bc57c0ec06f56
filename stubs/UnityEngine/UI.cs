// Stand-in for the Unity engine UI (UnityEngine.Events, UnityEngine.EventSystems, UnityEngine.UI, TMPro.TextMeshProUGUI): not Unity's code; written from the callers in src/.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    // Persistent listeners (set in the editor; here from a prefab's values) run before the ones added at run time.
    public abstract partial class UnityEventBase
    {
        // A public method of a component, taking the string argument or nothing.
        [Serializable]
        internal sealed class PersistentCall
        {
            internal Object target;
            internal MethodInfo method;
            internal string argument;
        }

        internal readonly List<PersistentCall> persistentCalls = new List<PersistentCall>();

        internal void InvokePersistent()
        {
            foreach (PersistentCall c in persistentCalls.ToArray())
            {
                if (c.target) c.method.Invoke(c.target, BindingFlags.DoNotWrapExceptions, null, c.method.GetParameters().Length == 0 ? null : new object[] { c.argument }, null);
            }
        }
    }

    [Serializable]
    public partial class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void RemoveListener(UnityAction call) => calls.Remove(call);
        public void Invoke() { InvokePersistent(); foreach (UnityAction c in calls.ToArray()) c(); }
    }

    [Serializable]
    public partial class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void RemoveListener(UnityAction<T0> call) => calls.Remove(call);
        public void Invoke(T0 arg0) { InvokePersistent(); foreach (UnityAction<T0> c in calls.ToArray()) c(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public abstract partial class UIBehaviour : MonoBehaviour { }

    public partial class EventSystem : UIBehaviour { }

    public abstract partial class BaseEventData
    {
        protected BaseEventData(EventSystem eventSystem) { }
    }

    public partial class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public GameObject pointerEnter { get; set; }
        public GameObject pointerDrag { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    [RequireComponent(typeof(RectTransform))]
    public abstract partial class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
        public virtual Material material { get; set; }
        public RectTransform rectTransform => transform as RectTransform;
    }

    public abstract partial class MaskableGraphic : Graphic { }

    public partial class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
    }

    public partial class Text : MaskableGraphic
    {
        string m_text = string.Empty;
        public virtual string text { get => m_text; set => m_text = value ?? string.Empty; }
    }

    public partial class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
        public Graphic targetGraphic { get; set; }
        /// <summary>
        /// Falls back to the GameObject's Image when targetGraphic is not an Image; Unity's getter
        /// returns only targetGraphic as Image, so it gives null in that case.
        /// </summary>
        public Image image { get => (targetGraphic as Image) ?? GetComponent<Image>(); set => targetGraphic = value; }
    }

    public partial class Button : Selectable
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public partial class Toggle : Selectable
    {
        /// <summary>
        /// A plain stored flag here, whereas setting isOn on a Unity Toggle also fires its
        /// onValueChanged event.
        /// </summary>
        public bool isOn { get; set; }
    }

    public partial class Slider : Selectable
    {
        float m_value;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        /// <summary>
        /// Only clamps into [minValue, maxValue]; with the defaults, setting 1.5 stores 1. Unity's
        /// setter also rounds when wholeNumbers is on and fires onValueChanged, which this stub
        /// does not.
        /// </summary>
        public float value { get => m_value; set => m_value = Mathf.Clamp(value, minValue, maxValue); }
    }

    public partial class ScrollRect : UIBehaviour
    {
        public float horizontalNormalizedPosition { get; set; }
    }

    public partial class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        protected TouchScreenKeyboard m_Keyboard;
        string m_text = string.Empty;
        public bool shouldHideMobileInput { get; set; }
        /// <summary>
        /// Settable here so callers can fake focus; in Unity isFocused is read-only and reflects
        /// the actual focus state.
        /// </summary>
        public bool isFocused { get; set; }
        public string text { get => m_text; set => m_text = value ?? string.Empty; }
    }

    public abstract partial class BaseMeshEffect : UIBehaviour { }

    public partial class Shadow : BaseMeshEffect
    {
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
    }

    public partial class Outline : Shadow { }
}

namespace TMPro
{
    public partial class TextMeshProUGUI : UnityEngine.UI.MaskableGraphic
    {
        string m_text = string.Empty;
        public string text { get => m_text; set => m_text = value ?? string.Empty; }
    }
}
