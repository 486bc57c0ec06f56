using UnityEngine;
using UnityEngine.UI;

public class FPSShow : MonoBehaviour {
    private string version;
    private GUIStyle guiStyle = new GUIStyle();

    private bool isAwake;

    /// <summary>
    /// Caches the version text and a green 15-pixel label style.
    /// </summary>
    void Awake() {
        version = PlatformUtil.getShortVersion();
        guiStyle.fontSize = 15;
        guiStyle.normal.textColor = new Color(0.0f, 1.0f, 0f);
    }
}
