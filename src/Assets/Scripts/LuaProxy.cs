using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using UnityEngine.UI;

[CustomLuaClass]
public class LuaProxy : MonoBehaviour
{
    /// <summary>
    /// One named binding edited in the inspector. CheckFields sets the name from the GameObject.
    /// </summary>
    [Serializable]
    public class LuaField
    {
        [ReadOnly]
        public string name;
        public FieldType type;
        public GameObject go;
    }

    private static Dictionary<FieldType, Type> typeCache;

    /// <summary>
    /// Every FieldType value must be added here. A missing entry makes RegistUIBind and CheckFields
    /// throw.
    /// </summary>
    static LuaProxy()
    {
        typeCache = new Dictionary<FieldType, Type>();

        typeCache.Add(FieldType.LuaProxy, typeof(LuaProxy));
        typeCache.Add(FieldType.Text, typeof(Text));
        typeCache.Add(FieldType.Image, typeof(Image));
        typeCache.Add(FieldType.Button, typeof(Button));
        typeCache.Add(FieldType.ScrollRect, typeof(ScrollRect));
        typeCache.Add(FieldType.Transfrom, typeof(Transform));
        typeCache.Add(FieldType.Toggle, typeof(Toggle));
        typeCache.Add(FieldType.Slider, typeof(Slider));
        typeCache.Add(FieldType.InputField, typeof(InputField));
        typeCache.Add(FieldType.LazyImage, typeof(Drarario.LazyImage));
        typeCache.Add(FieldType.LazyEntityImage, typeof(Drarario.LazyEntityImage));
        typeCache.Add(FieldType.Animator, typeof(Animator));
        typeCache.Add(FieldType.CanvasGroup, typeof(CanvasGroup));
        typeCache.Add(FieldType.ButtonEx, typeof(ButtonEx));
        typeCache.Add(FieldType.Label, typeof(Label));
    }

    public static Action<int, string> OnApplicationEvent;

    /// <summary>
    /// Lua table for this view. OnDestroy disposes it.
    /// </summary>
    public LuaTable Owner { get; set; }
    public System.Action OnAwake { get; set; }
    public System.Action OnStart { get; set; }
    public System.Action OnEnabled { get; set; }
    public System.Action OnDisabled { get; set; }
    public System.Action OnDestroyed { get; set; }
    public System.Action OnUpdate { get; set; }
    public System.Action OnLateUpdate { get; set; }
    public System.Action<int, string> OnEvented { get; set; }

    public bool isPage;
    public LuaField[] fields;

    private bool _isNeedStopAni;

    public bool closeUpdate = true;
    public bool closeLateUpdate = true;
    public bool isAvoidClickTwice = true;
    public int avoidMillisecond = 500;

    protected List<Animator> pageEnterAniList = new List<Animator>();
    protected List<Animator> pageExitAniList = new List<Animator>();

    Dictionary<string, DateTime> _eventTimes = new Dictionary<string, DateTime>();

    /// <summary>
    /// OnAwake only runs if it is set before Awake, e.g. when the component was added to an
    /// inactive GameObject.
    /// </summary>
    void Awake()
    {
        if (OnAwake != null)
        {
            OnAwake();
        }
        if (isPage)
        {
            // Includes inactive children so page animators in hidden subtrees are collected too.
            Animator[] anis = this.transform.GetComponentsInChildren<Animator>(true);

            int layer = 0;
            int enterHash = Animator.StringToHash("Base Layer.PageEnter");
            int exitHash = Animator.StringToHash("Base Layer.PageExit");

            for (int i = 0; i < anis.Length; i++)
            {
                layer = anis[i].GetLayerIndex("Base Layer");
                // An Animator with both states goes into both lists.
                if (anis[i].HasState(layer, enterHash))
                {
                    pageEnterAniList.Add(anis[i]);
                }

                if (anis[i].HasState(layer, exitHash))
                {
                    pageExitAniList.Add(anis[i]);
                }
            }
        }
    }

    void Start()
    {
        if (OnStart != null)
        {
            OnStart();
        }
    }

    void OnEnable()
    {
        if (OnEnabled != null)
        {
            OnEnabled();
        }
        // A stop requested before the object was disabled is cancelled when it is enabled again.
        _isNeedStopAni = false;
    }

    void OnDisable()
    {
        if (OnDisabled != null)
        {
            OnDisabled();
        }
    }

    void OnDestroy()
    {
        // The Lua table is disposed and Owner is null before OnDestroyed runs, so the callback
        // can't use Owner.
        if (Owner != null)
        {
            Owner.Dispose();
            Owner = null;
        }
        if (OnDestroyed != null)
        {
            OnDestroyed();
        }

        this.Owner = null;

        for (int i = 0; i < fields.Length; i++)
        {
            fields[i] = null;
        }

        this.fields = null;

        for (int i = pageEnterAniList.Count - 1; i >= 0; i--)
        {
            pageEnterAniList[i] = null;
        }

        for (int i = pageExitAniList.Count - 1; i >= 0; i--)
        {
            pageExitAniList[i] = null;
        }

        pageEnterAniList = null;
        pageExitAniList = null;
    }

    void Update()
    {
        // Lua is only called each frame when closeUpdate is cleared. closeUpdate and
        // closeLateUpdate both default to true.
        if (!closeUpdate)
        {
            if (OnUpdate != null)
            {
                OnUpdate();
            }
        }
    }

    void LateUpdate()
    {
        if (!closeLateUpdate)
        {
            if (OnLateUpdate != null)
            {
                OnLateUpdate();
            }
        }
        // StopPageAni only sets a flag; the animators are disabled here, at the end of this
        // object's LateUpdate.
        if (_isNeedStopAni)
        {
            _isNeedStopAni = false;
            StopAni();
        }
    }

    [DoNotToLua]
    public void OnEvent(string tag)
    {
        if (OnEvented == null)
        {
            return;
        }

        // The same tag within avoidMillisecond of its last accepted event is dropped; e.g. with
        // 500, taps at 0, 300 and 600 ms fire at 0 and 600.
        if (isAvoidClickTwice)
        {
            if (_eventTimes.ContainsKey(tag))
            {
                double ms = (DateTime.Now - _eventTimes[tag]).TotalMilliseconds;
                if (ms < avoidMillisecond)
                {
                    Debug.Log("Click Twice!!!");
                    return;
                }
            }

            // Only accepted events reset the timer, so steady fast taps still fire once per
            // avoidMillisecond.
            _eventTimes[tag] = DateTime.Now;
        }

        // Always sent with type 0.
        OnEvented(0, tag);
    }

    [DoNotToLua]
    public void OnEventNoCheck(string tag)
    {
        if (OnEvented == null)
        {
            return;
        }

        // Same as OnEvent without the repeat-click check, and the timer is not updated.
        OnEvented(0, tag);
    }

    public void RegistUIBind(LuaTable t)
    {

        for (int i = 0; i < fields.Length; i++)
        {
            // Fields without a GameObject are skipped, and the Lua table keeps whatever it held
            // for that name.
            if (fields[i].go == null)
            {
                continue;
            }

            string fieldName = fields[i].name;
            // Stores null when the GameObject lacks the component for the field's type.
            t[fieldName] = fields[i].go.GetComponent(typeCache[fields[i].type]);
        }
    }

    public bool PlayPageAni(int type)
    {
        // Type 1 plays PageEnter and type 2 plays PageExit. Any other value returns false.
        string name = "Base Layer.Default";
        List<Animator> aniList = null;
        if (type == 1)
        {
            name = "Base Layer.PageEnter";
            aniList = pageEnterAniList;
        }
        else if (type == 2)
        {
            name = "Base Layer.PageExit";
            aniList = pageExitAniList;
        }
        if (aniList == null || aniList.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < aniList.Count; i++)
        {
            // Re-enabled because StopAni may have disabled them.
            aniList[i].enabled = true;
            // A zero fade time jumps straight to the state.
            aniList[i].CrossFadeInFixedTime(name, 0);
        }

        return true;
    }

    public void StopPageAni()
    {
        _isNeedStopAni = true;
    }

    void StopAni()
    {
        for (int i = 0; i < pageEnterAniList.Count; ++i)
        {
            pageEnterAniList[i].enabled = false;
        }
        for (int i = 0; i < pageExitAniList.Count; ++i)
        {
            pageExitAniList[i].enabled = false;
        }
    }

    [DoNotToLua]
    public void CheckFields()
    {
        if (fields == null)
        {
            return;
        }
        // A field without a GameObject is renamed "undefined". One whose GameObject lacks the
        // component loses the GameObject but keeps its old name.
        for (int i = 0; i < fields.Length; i++)
        {
            if (fields[i].go == null)
            {
                fields[i].name = "undefined";
                continue;
            }
            if (fields[i].go.GetComponent(typeCache[fields[i].type]) == null)
            {
                fields[i].go = null;
                continue;
            }

            fields[i].name = fields[i].go.name;

        }
    }


}
