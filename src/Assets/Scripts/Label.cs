using UnityEngine;
using UnityEngine.UI;

[SLua.CustomLuaClass]
public class Label : MonoBehaviour
{
    [SLua.DoNotToLua]
    public Text OrigText;

    [SLua.DoNotToLua]
    public string Key;

    private string _preKey = string.Empty;
    private string _text = string.Empty;

    /// <summary>
    /// Localization runs only when the key differs. The text setter always overwrites, and the last
    /// call wins.
    /// </summary>
    public string key
    {
        get { return Key; }
        set
        {
            if (Key != value)
            {
                Key = value;
                RefreshKey();
            }
        }
    }

    public string text
    {
        get { return _text; }
        set
        {
            _text = value;
            RefreshText();
        }
    }

    /// <summary>
    /// Applies the localized text for the Key set in the Inspector.
    /// </summary>
    void Awake()
    {
        RefreshKey();
    }

    private void RefreshKey()
    {
        if (OrigText == null)
            return;
        OrigText.text = Localization.Instance.Get(Key);
        _preKey = Key;
    }

    private void RefreshText()
    {
        if (OrigText == null)
            return;
        OrigText.text = _text;
    }
}
