using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Drarario {
    public partial class DragDropEvent {
        private PointerEventData sourceEvent;
        private GameObject triggerEvent;
        private Vector2 curPosition;

        void Start () {
        }

        /// <summary>
        /// Unity sends these 2D trigger messages. Each passes on the other collider's GameObject,
        /// not the collider.
        /// </summary>
        void OnTriggerEnter2D(Collider2D other) {
            triggerEnterListener(other.gameObject);
        }

        void OnTriggerStay2D(Collider2D other) {
            triggerStayListener(other.gameObject);
        }

        void OnTriggerExit2D(Collider2D other) {
            triggerExitListener(other.gameObject);
        }
    }
}
