using UnityEngine;
using System;

namespace Drarario
{
    public class GUIBuilding : MonoBehaviour
    {
        public void Play(string name, int times, Action<string> endcall)
        {

        }

        public void PlayOnce(string name, Action<string> endcall)
        {

        }

        public void PlayForever(string name)
        {

        }

        public void Stop()
        {

        }
    }
}
