using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Drarario
{
    public partial class DragEvent : MonoBehaviour
    {
        /// <summary>
        /// A concrete subclass lets Unity serialize the event and show it in the Inspector.
        /// </summary>
        [Serializable]
        public class TriggerEvent : UnityEvent<GameObject>
        {
        }
    }
}
