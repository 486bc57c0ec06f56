using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Drarario
{
    public class DragEvent : MonoBehaviour
    {
        [Serializable]
        public class TriggerEvent : UnityEvent<GameObject>
        {
        }
    }
}
