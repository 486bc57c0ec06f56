using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 用来检查输入框状态
/// </summary>
public class InputFieldEx : MonoBehaviour
{
    InputField inputField;
    bool isfocused;

    void Start()
    {
        inputField = GetComponent<InputField>();
        inputField.shouldHideMobileInput = true;
        isfocused = inputField.isFocused;
    }

    /// <summary>
    /// Writes the static state only when focus changes, so it follows whichever field last changed.
    /// </summary>
    void Update()
    {
        if(inputField.isFocused!=isfocused)
        {
            isfocused = inputField.isFocused;
            InputfieldSlideScreen.inputFieldActive = isfocused;
            InputfieldSlideScreen.childRectTransform = inputField.transform as RectTransform;
        }
    }
}
