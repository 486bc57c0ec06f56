using UnityEngine;
using System;
using System.Collections.Generic;

using UnityEngine.EventSystems;

/// <summary>
/// Map avatar that walks toward a target, stops at random distance nodes for timed events, and
/// keeps a separate UI panel following it.
/// </summary>
public class HomeAvatar: MonoBehaviour, IPointerClickHandler {
    private int id;
    private Action<int> onClick;

    Dictionary<Drarario.ActionType, Drarario.BaseAction> cache = new Dictionary<Drarario.ActionType, Drarario.BaseAction>();

    private Drarario.BaseAction curAction;

    //仅在地图上使用
    private Drarario.ActionType[] actions = new Drarario.ActionType[] { Drarario.ActionType.Walk, Drarario.ActionType.Event };
    private int curAIIndex;

    public Animator animator;

    //移动事件
    public float EvtDuration { get; set; }

    private float actionTime;

    //规定距离
    public float Speed { get; set; }

    public int dir = 1;//1 right -1 left
    //右 移动距离百分比
    public float[] evtDistance = new float[2];
    private float moveDistance;

    private bool isMoving;
    private bool isEventing;

    //属于Map的字段

    //作为附属UI的计算依据，表现与逻辑分离的 计算坐标偏移
    public float UIOffsetY { get; set; }

    private bool isAIEnable;

    public int evtDisIdx;

    private MapManager mapManager;
    private Vector3 target;

    //用于坐标转换和销毁
    private Transform uiPanel;

    private Action onEventOver;
    private Action onMoveOver;

    public float ModelAngle;

    private Transform model;

    /// <summary>
    /// Call this before Spawn and EnableAI, because PushNextAction reads cache. onEventOver and
    /// onMoveOver are called without a null check, so they must be set.
    /// </summary>
    public void Init(int pid, Action<int> _onClick, Action _onEventOver, Action _onMoveOver) {
        id = pid;
        animator = this.GetComponent<Animator>();
        onClick = _onClick;
        onEventOver = _onEventOver;
        onMoveOver = _onMoveOver;
        cache[Drarario.ActionType.Walk] = new Drarario.WalkAction(this);
        cache[Drarario.ActionType.Event] = new Drarario.EventAction(this);
        InitCollider();
    }

    /// <summary>
    /// A kinematic, gravity-free Rigidbody lets trigger messages fire without physics moving the
    /// avatar.
    /// </summary>
    private void InitCollider() {
        SphereCollider collider = gameObject.AddComponent<SphereCollider>();
        collider.radius = 0.7f;
        collider.center = new Vector3(0, 0.7f);
        Rigidbody r = gameObject.AddComponent<Rigidbody>();
        r.useGravity = false;
        r.isKinematic = true;
    }

    /// <summary>
    /// Any trigger contact ends the walk and reports it through onMoveOver.
    /// </summary>
    void OnTriggerEnter() {
        StopMove();
        onMoveOver();
    }

    public void SetUI(Transform _uiPanel) {
        uiPanel = _uiPanel;
    }
    /// <summary>
    /// The panel lives outside this hierarchy, so it has to be destroyed here.
    /// </summary>
    void OnDestroy() {
        if(uiPanel != null) {
            Destroy(uiPanel.gameObject);
        }
    }

    public void Spawn(MapManager root, Vector3 pos, Vector3 target) {
        this.mapManager = root;
        // Translate moves along local z, so LookAt makes the walk head toward target.
        transform.localRotation = Quaternion.Euler(Vector3.zero);
        transform.SetParent(root.plane.transform, false);
        transform.position = pos;
        transform.LookAt(target, this.transform.up);
        this.target = target;
        moveDistance = 0;

        // evtDistance holds distances along the path. A value of 0 means no event at that slot.
        evtDistance[0] = 0;
        evtDistance[1] = 0;
        model = transform.Find("model");
        evtDisIdx = 0;
        // dir is the sign of the x offset, and the model is turned by dir*ModelAngle.
        dir = target.x - pos.x < 0 ? -1:1;
        model.transform.localRotation = Quaternion.Euler(new Vector3(0,dir*ModelAngle,0));
        //事件节点
        int ran = UnityEngine.Random.Range(1,2);
        if (ran == 0) {
            //no evt
        } else if (ran == 1) {
            //one
            float d1 = UnityEngine.Random.Range(0f, 9f);
            evtDistance[0] = d1;
        } else if (ran == 2) {
            //two
            float d1 = UnityEngine.Random.Range(0f, 9f);
            evtDistance[0] = d1;
            evtDistance[1] = d1 + 3;
        }
    }

    public void EnableAI() {
        isAIEnable = true;
        if(curAction == null) {
            PushNextAction();
        }
    }

    void Update() {
        UpdateMoving();
        UpdateEvent();
        UpdateUI();
    }

    private void UpdateUI() {
        if(uiPanel == null) {
            return;
        }

        uiPanel.position = new Vector3(this.transform.position.x, this.transform.position.y + UIOffsetY, 0);
    }

    void UpdateMoving() {
        if (!isMoving) {
            return;
        }
        float dist = Time.deltaTime * Speed;
        moveDistance += dist;
        this.transform.Translate(new Vector3(0,0,dist));

        // Once every node has been passed, no more events start on this walk.
        if(evtDisIdx >= evtDistance.Length) {
            return;
        }
        float nextDistNode = evtDistance[evtDisIdx];
        //自动开始事件
        if (nextDistNode != 0 && moveDistance > nextDistNode) {
            StartEvent();
            evtDisIdx++;
        }
    }

    void OnDisable() {
        if(uiPanel == null) {
            return;
        }
        uiPanel.gameObject.SetActive(false);
    }

    void UpdateEvent() {
        if (!isEventing) {
            return;
        }

        actionTime += Time.deltaTime;
        // An event lasts EvtDuration seconds.
        if (actionTime > EvtDuration) {
            StopEvent();
        }
    }

    void PushNextAction() {
        // Wraps the index before reading, so the actions cycle Walk, Event, Walk, and so on.
        curAIIndex = curAIIndex % actions.Length;
        Drarario.ActionType type = actions[curAIIndex++];
        curAction = cache[type];
        curAction.OnStart();
    }

    [SLua.DoNotToLua]
    public void OnPointerClick(PointerEventData eventData) {
        if(onClick == null) {
            return;
        }
        onClick(id);
    }

    /// <summary>
    /// Replays the clip for the current state when the object is enabled again.
    /// </summary>
    public void OnEnable() {
        if (isMoving) {
            animator.Play("Walk");
        }
        if (isEventing) {
            animator.Play("Idle1");
        }

        if (uiPanel == null) {
            return;
        }
        uiPanel.gameObject.SetActive(true);
    }

    public void StartMove() {
        animator.Play("Walk");
        isMoving = true;
    }

    public void StopMove() {
        isMoving = false;
    }

    public void StartEvent() {
        // Guard so that a second trigger does not rotate the avatar again.
        if (isEventing) {
            return;
        }
        
        // For example, ModelAngle 30 with dir -1 turns -60 degrees. StopEvent undoes this with
        // LookAt.
        transform.Rotate(new Vector3(0, (90 - ModelAngle)*dir, 0));
        StopMove();
        isEventing = true;
        actionTime = 0;

        animator.Play("Idle1");
        if (isAIEnable) PushNextAction();
    }

    public void StopEvent() {
        transform.LookAt(target, transform.up);
        isEventing = false;
        StartMove();
        onEventOver();
        if (isAIEnable) PushNextAction();
    }
}
