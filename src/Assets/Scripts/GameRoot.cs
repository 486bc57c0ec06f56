using UnityEngine;

using Drarario;

/**
 * 启动场景的根节点: 创建并持有各个管理器
 **/
public class GameRoot : MonoBehaviour
{
    public static GameRoot Instance { get; private set; }

    public FacebookUtil facebookUtil;
    public GooGameUtil gooGameUtil;
    public LazyBundleManager lazyBundleManager;
    public AppManager appManager;
    public AudioManager audioManager;

    void Awake()
    {
        // AudioManager.Instance reads this, so it must be set before any manager is used.
        Instance = this;
        DontDestroyOnLoad(gameObject);

        facebookUtil = gameObject.AddComponent<FacebookUtil>();
        gooGameUtil = gameObject.AddComponent<GooGameUtil>();
        lazyBundleManager = gameObject.AddComponent<LazyBundleManager>();
        appManager = gameObject.AddComponent<AppManager>();
        audioManager = gameObject.AddComponent<AudioManager>();
        // Creates the audio sources; play or volume calls before this would find them null.
        audioManager.Init();
    }
}
