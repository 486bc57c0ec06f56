using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
namespace Drarario {
    public partial class DragEvent : MonoBehaviour, IDragHandler,IPointerDownHandler,IPointerUpHandler {
        private GameObject hitObject;
        /// <summary>
        /// Pointer down and up are serialized UnityEvents so they can be wired in the Inspector.
        /// Drag and trigger events are public fields.
        /// </summary>
        [SerializeField]
        private UnityEvent m_OnPointerDown = new UnityEvent();
        [SerializeField]
        private UnityEvent m_OnPointerUp = new UnityEvent();
        public UnityEvent OnDragEvent = new UnityEvent();
        public TriggerEvent OnTriggerEnterEvent = new TriggerEvent();
        public TriggerEvent OnTriggerStayEvent = new TriggerEvent();
        public TriggerEvent OnTriggerExitEvent = new TriggerEvent();
        private bool isClicked;
        private Camera cam;

        public GameObject HitObject {
            get { return hitObject; }
        }
        public bool IsClicked {
            get { return isClicked; }
        }

        void Start() {
        }

        public void OnPointerDown(PointerEventData eventData) {
            m_OnPointerDown.Invoke();
        }
        public void OnDrag(PointerEventData eventData) {
            OnDragEvent.Invoke();
        }

        public void OnPointerUp(PointerEventData eventData) {
            m_OnPointerUp.Invoke();
        }

        /// <summary>
        /// Each trigger event passes the other collider's GameObject. Unity calls these only for 2D
        /// trigger contacts.
        /// </summary>
        void OnTriggerEnter2D(Collider2D other) {
            OnTriggerEnterEvent.Invoke(other.gameObject);
        }

        void OnTriggerStay2D(Collider2D other) {
            OnTriggerStayEvent.Invoke(other.gameObject);
        }

        void OnTriggerExit2D(Collider2D other) {
            OnTriggerExitEvent.Invoke(other.gameObject);
        }
    }
}
