/*
 * Drives a HomeAvatar's AI actions: each action keeps the avatar it was built with, and its
 * OnStart hands control to that avatar, WalkAction through StartMove and EventAction through
 * StartEvent.
 */
namespace Drarario
{
    //HomeAvatar 的 AI 动作; 地图上用 Walk 和 Event
    public enum ActionType
    {
        Walk = 0,
        Event = 2,
    }

    public abstract class BaseAction
    {
        protected readonly HomeAvatar avatar;

        protected BaseAction(HomeAvatar avatar)
        {
            this.avatar = avatar;
        }

        /// <summary>
        /// The subclasses here override only this start step, so how an action ends is left to the
        /// avatar.
        /// </summary>
        public abstract void OnStart();
    }

    //走向目标, 走到事件节点时结束
    public class WalkAction : BaseAction
    {
        public WalkAction(HomeAvatar avatar) : base(avatar) { }

        public override void OnStart()
        {
            avatar.StartMove();
        }
    }

    //停下做事件 (Idle1), EvtDuration 后结束
    public class EventAction : BaseAction
    {
        public EventAction(HomeAvatar avatar) : base(avatar) { }

        public override void OnStart()
        {
            avatar.StartEvent();
        }
    }
}
