/*
 * Tracks a combat character's motion state and plays the Animator state of the same name. Update
 * counts time in one-shot states and returns them to Idle after the clip length divided by
 * animator speed, or after jumpSecs for Jump. It also turns the character toward targetDirection
 * while moving is allowed and restores the colour saved by Blink. SetState ignores everything but
 * ReBirth after Dead, and Born gets past that lock.
 */
using UnityEngine;

using Drarario;

public enum MotionState
{
    Invalid = -1,
    Normal = 0,
    Idle = 1,
    Run = 2,
    Dead = 3,
    Attack = 4,
    Jump = 5,
    Hurt = 6,
    Skill = 7,
    Win = 8,
    Lost = 9,
    ReBirth = 10,
    Walk = 11,
}

/**
 * 战斗角色的动作状态: 每个状态播放同名动画; Attack/Hurt/Skill/ReBirth 播完一遍, Jump 过 jumpSecs 秒后回到 Idle;
 * Dead 之后只接受 ReBirth (或 Born)
 **/
public class MotionController : MonoBehaviour
{
    public Animator animator;
    //朝向, 可移动时转向它
    public Vector3 targetDirection;
    public float animatorBaseSpeed = 1;
    public AudioClip skillClip;
    public AudioClip showClip;
    public float jumpSecs = 0.5f;
    public SkinnedMeshRenderer render;
    public AnimatorStateInfo currentAnimatorStateInfo;
    public AnimatorStateInfo nextAnimatorStateInfo;

    public MotionState CurMotionState { get; set; }

    private float stateTime;
    private float blinkLeft;
    private Color blinkOrigin;

    void Awake()
    {
        if (animator == null)
        {
            animator = GetComponentInChildren<Animator>();
        }
    }

    public void SetSpeed(float speed)
    {
        // Example: base 1 and speed 1.5 give 1.5; this also shortens one-shot states, since Update
        // divides the clip length by animator.speed.
        animator.speed = animatorBaseSpeed * speed;
    }

    //secs 秒内显示为 color, 然后恢复原色
    public void Blink(Color color, float secs)
    {
        // The colour is saved only when no blink is running, so overlapping blinks still restore
        // the colour from before the first; a new blink restarts the timer at its own secs.
        if (blinkLeft <= 0)
        {
            blinkOrigin = render.material.color;
        }
        render.material.color = color;
        blinkLeft = secs;
    }

    public void SetState(MotionState state)
    {
        bool once = IsOnce(state);
        // Repeating a looping state is ignored, while a one-shot state, such as a second Hurt
        // during Hurt, restarts from frame 0.
        if (state == CurMotionState && !once)
        {
            return;
        }
        if (CurMotionState == MotionState.Dead && state != MotionState.ReBirth)
        {
            return;
        }
        CurMotionState = state;
        stateTime = 0;
        // Normal and Invalid change the state without playing a clip.
        if (state != MotionState.Normal && state != MotionState.Invalid)
        {
            animator.Play(state.ToString(), 0, 0f);
        }
    }

    public bool CanMove()
    {
        // Jump allows turning toward targetDirection but not attacking.
        return IsFree(CurMotionState) || CurMotionState == MotionState.Jump;
    }

    public bool CanAttack()
    {
        return IsFree(CurMotionState);
    }

    public void PlaySpeEffect()
    {
        PlaySound(skillClip);
    }

    public void PlayShowEffect()
    {
        PlaySound(showClip);
    }

    //出生: 从任何状态 (包括 Dead) 回到 Idle
    public void Born()
    {
        // Setting Normal first gets past the Dead lock and makes Idle differ from the current
        // state, so Idle plays even if the character was already idle.
        CurMotionState = MotionState.Normal;
        SetState(MotionState.Idle);
    }

    void Update()
    {
        // The decrement sits inside the condition, so the colour is restored once, on the frame
        // the timer crosses zero.
        if (blinkLeft > 0 && (blinkLeft -= Time.deltaTime) <= 0)
        {
            render.material.color = blinkOrigin;
        }
        if (animator == null)
        {
            return;
        }
        currentAnimatorStateInfo = animator.GetCurrentAnimatorStateInfo(0);
        nextAnimatorStateInfo = animator.GetNextAnimatorStateInfo(0);
        // The zero-length check keeps LookRotation away from a zero vector.
        if (CanMove() && targetDirection.sqrMagnitude > 0)
        {
            transform.rotation = Quaternion.LookRotation(targetDirection);
        }
        if (!IsOnce(CurMotionState))
        {
            return;
        }
        stateTime += Time.deltaTime;
        // Example: a 1.2 s clip at speed 2 ends after 0.6 s; Jump ignores the clip and uses
        // jumpSecs.
        float duration = CurMotionState == MotionState.Jump ? jumpSecs : currentAnimatorStateInfo.length / animator.speed;
        if (stateTime >= duration)
        {
            SetState(MotionState.Idle);
        }
    }

    static bool IsFree(MotionState state)
    {
        return state == MotionState.Normal || state == MotionState.Idle || state == MotionState.Run || state == MotionState.Walk;
    }

    static bool IsOnce(MotionState state)
    {
        return state == MotionState.Attack || state == MotionState.Hurt || state == MotionState.Skill || state == MotionState.Jump || state == MotionState.ReBirth;
    }

    static void PlaySound(AudioClip clip)
    {
        if (clip != null)
        {
            AudioManager.Instance.PlayClip(clip);
        }
    }
}
