/*
 * Displays one model at a time under modelRoot and can swing it about its local y axis. Show swaps
 * models, calling the previous hide callback before the new show callback. While Auto is on,
 * Update moves curAngle at speed degrees per second and reverses at the limits. Instance points at
 * the manager that woke most recently.
 */
using System;
using UnityEngine;

/**
 * 模型展示: Show 把模型放到 modelRoot 下展示; Auto 时模型以 speed 度/秒 在 -maxLeftAngle 到 maxRightAngle 间来回转动
 **/
public class TShowManager : MonoBehaviour
{
    public static TShowManager Instance { get; set; }

    public float speed = 30;
    public float maxLeftAngle = 30;
    public float maxRightAngle = 30;
    public int entityId;
    public Transform modelRoot;
    public Transform model;

    public bool Auto { get; set; }

    private float curAngle;
    private int turnDir = 1;
    private Action onHide;

    void Awake()
    {
        Instance = this;
        if (modelRoot == null)
        {
            modelRoot = transform;
        }
    }

    void OnDestroy()
    {
        // Clears Instance only if no newer manager has replaced it.
        if (Instance == this)
        {
            Instance = null;
        }
    }

    //展示实体 id 的模型 m; 之前展示的模型被换下时调用它的 hide 回调
    public void Show(int id, Transform m, Action show, Action hide)
    {
        if (onHide != null)
        {
            onHide();
        }
        entityId = id;
        model = m;
        onHide = hide;
        curAngle = 0;
        // With worldPositionStays false, the model takes modelRoot's space, and its pose is then
        // reset to the origin.
        model.SetParent(modelRoot, false);
        model.localPosition = Vector3.zero;
        model.localRotation = Quaternion.identity;
        if (show != null)
        {
            show();
        }
    }

    public void Play(string name)
    {
        Animator animator = model == null ? null : model.GetComponentInChildren<Animator>();
        if (animator != null)
        {
            animator.Play(name, 0, 0f);
        }
    }

    void Update()
    {
        if (!Auto || model == null)
        {
            return;
        }
        // Example: speed 30 and maxRightAngle 30 reach the limit after 1 s; the angle is clamped
        // and turnDir flips. turnDir is not reset by Show.
        curAngle += turnDir * speed * Time.deltaTime;
        if (curAngle >= maxRightAngle || curAngle <= -maxLeftAngle)
        {
            curAngle = Mathf.Clamp(curAngle, -maxLeftAngle, maxRightAngle);
            turnDir = -turnDir;
        }
        model.localRotation = Quaternion.Euler(0, curAngle, 0);
    }
}
