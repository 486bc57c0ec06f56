using UnityEngine;
using DG.Tweening;

/// <summary>
/// 输入框要添加InputFieldEx脚本，用那个脚本来设置inputFieldActive的值。
/// </summary>
public class InputfieldSlideScreen : MonoBehaviour
{
    public Canvas canvas;

    static public bool inputFieldActive;
    static public RectTransform childRectTransform;	// The text input box that is active

    static public bool changed = true;

    static public bool InPutFieldActive
    {
        get { return inputFieldActive; }
        // Assigning the same value leaves changed untouched; only real transitions raise it.
        set
        {
            if (inputFieldActive == value) return;
            inputFieldActive = value;
            changed = true;
        }
    }
}
