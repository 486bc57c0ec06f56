using UnityEngine;
using System;

namespace Drarario
{
    // 建筑动画: 播放 Animator 上的动画若干次 (times <= 0 为一直播放), 播完回调 endcall(name)
    public class GUIBuilding : MonoBehaviour
    {
        private Animator animator;
        private string curName;
        private int leftTimes;
        private float elapsed;
        private Action<string> onEnd;

        /// <summary>
        /// Needs an Animator on this object or a child, which is looked up once and cached. Calling
        /// Play again replaces any pending end callback.
        /// </summary>
        public void Play(string name, int times, Action<string> endcall)
        {
            if (animator == null)
            {
                animator = GetComponentInChildren<Animator>();
            }
            curName = name;
            leftTimes = times;
            onEnd = endcall;
            elapsed = 0;
            animator.enabled = true;
            animator.Play(name, 0, 0f);
        }

        public void PlayOnce(string name, Action<string> endcall)
        {
            Play(name, 1, endcall);
        }

        public void PlayForever(string name)
        {
            Play(name, 0, null);
        }

        /// <summary>
        /// Stops without calling the end callback.
        /// </summary>
        public void Stop()
        {
            curName = null;
            if (animator != null)
            {
                animator.enabled = false;
            }
        }

        void Update()
        {
            if (curName == null)
            {
                return;
            }
            // Scaled by animator.speed, so a faster animator finishes its cycle sooner.
            elapsed += Time.deltaTime * animator.speed;
            if (elapsed < animator.GetCurrentAnimatorStateInfo(0).length)
            {
                return;
            }
            elapsed = 0;
            // times <= 0 loops forever. Example: times 3 replays with 2 and then 1 left, and ends
            // when the count reaches 0, giving three plays.
            if (leftTimes <= 0 || --leftTimes > 0)
            {
                animator.Play(curName, 0, 0f);
                return;
            }
            string name = curName;
            // curName is cleared before the callback so that the callback may call Play again.
            curName = null;
            if (onEnd != null)
            {
                onEnd(name);
            }
        }
    }
}
