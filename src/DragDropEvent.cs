using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Drarario {
    public class DragDropEvent : MonoBehaviour, IDragHandler,IBeginDragHandler,IEndDragHandler,IPointerClickHandler,IPointerDownHandler {
        public Action<GameObject> pointDownListener;
        public Action<GameObject> beginDragListener;
        public Action<GameObject, Vector2> dragListener;
        public Action<GameObject> endDragListener;
        public Action<GameObject> clickListener;
        public Action<GameObject> triggerEnterListener;
        public Action<GameObject> triggerStayListener;
        public Action<GameObject> triggerExitListener;

        private bool enableDrag = true;


        void Start () {
        }

        public void OnPointerDown(PointerEventData eventData) {
            pointDownListener(eventData.pointerEnter.gameObject);
        }

        public void OnBeginDrag(PointerEventData eventData) {
            if (!enableDrag) {
                return;
            }
            beginDragListener(eventData.pointerDrag.gameObject);
        }

        public void OnDrag(PointerEventData eventData) {
            if (!enableDrag) {
                return;
            }
            dragListener(eventData.pointerDrag.gameObject, eventData.delta);
        }

        public void OnEndDrag(PointerEventData eventData) {
            if (!enableDrag) {
                return;
            }
            endDragListener(eventData.pointerDrag.gameObject);
        }

        public void OnPointerClick(PointerEventData eventData) {
            clickListener(eventData.pointerEnter.gameObject);
        }

        void OnTriggerEnter2D(Collider2D other) {
            triggerEnterListener(other.gameObject);
        }

        void OnTriggerStay2D(Collider2D other) {
            triggerStayListener(other.gameObject);
        }

        void OnTriggerExit2D(Collider2D other) {
            triggerExitListener(other.gameObject);
        }

        //锁死拖动事件
        public void SetEnableDrag(bool enabled) {
            enableDrag = enabled;
        }
    }
}
