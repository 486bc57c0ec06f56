using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Drarario
{
    public partial class DragDropEvent : MonoBehaviour, IPointerDownHandler, IBeginDragHandler, IDragHandler,
        IEndDragHandler, IPointerClickHandler
    {
        /// <summary>
        /// Pointer-down and drag events are dropped while drag is disabled. Clicks are not.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            if (_enableDrag())
            {
                _storeEventData(eventData);
                _onInvoke(pointDownListener);
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (_enableDrag())
            {
                _storeEventData(eventData);
                _onInvoke(beginDragListener);
            }
        }

        public void OnDrag(PointerEventData data)
        {
            if (_enableDrag())
            {
                _storeEventData(data);
                // Drag listeners also receive the pointer delta since the last drag event.
                _onInvoke(dragListener, data.delta);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (_enableDrag())
            {
                _storeEventData(eventData);
                _onInvoke(endDragListener);
            }
        }

        /// <summary>
        /// Fires even when drag is disabled.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            _storeEventData(eventData);
            _onInvoke(clickListener);
        }

        /// <summary>
        /// The value is captured in a closure. _enableDrag returns true until this is called.
        /// </summary>
        public void SetEnableDrag(bool value)
        {
            _enableDrag = () => value;
        }

        /// <summary>
        /// Stores the latest event, its hovered object and its position for listeners to read.
        /// </summary>
        private void _storeEventData(PointerEventData eventData)
        {
            sourceEvent = eventData;
            triggerEvent = eventData.pointerEnter;
            curPosition = eventData.position;
        }

        /// <summary>
        /// A null listener is skipped.
        /// </summary>
        private void _onInvoke(Action<GameObject> action)
        {
            if (action != null)
            {
                action(gameObject);
            }
        }

        private void _onInvoke(Action<GameObject, Vector2> action, Vector2 param)
        {
            if (action != null)
            {
                action(gameObject, param);
            }
        }

        public Action<GameObject> pointDownListener;
        public Action<GameObject> beginDragListener;
        public Action<GameObject, Vector2> dragListener;
        public Action<GameObject> endDragListener;
        public Action<GameObject> clickListener;
        public Action<GameObject> triggerEnterListener;
        public Action<GameObject> triggerStayListener;
        public Action<GameObject> triggerExitListener;

        private Func<bool> _enableDrag = () => true;
    }
}
