using System;
using UnityEngine;
using UnityEngine.UI;

using SLua;
using Drarario;

using LuaImage = UnityEngine.UI.Image;

/**
 * 加入disable功能
 **/
[RequireComponent(typeof(Button))]
public class ButtonEx : MonoBehaviour
{
    /// <summary>
    /// Set in the inspector and applied in Awake. Later changes go through Disable so the look
    /// refreshes.
    /// </summary>
    [SerializeField]
    bool disable = false;

    private Button button;

    private Text text;
    private Outline outline;

    /// <summary>
    /// Captured in Awake and restored on enable. Text and outline colors stay default when there is
    /// no child Text or Outline.
    /// </summary>
    private Color imgOriginColor;
    private Color txtOriginColor;
    private Color brdOriginColor;

    public Color imageDisableColor  = new Color(206.0f / 255.0f, 206.0f / 255.0f, 206.0f / 255.0f);
    public Color textDisableColor = new Color(210.0f / 255.0f, 210.0f / 255.0f, 210.0f / 255.0f);
    public Color textBorderDisableColor = new Color(130.0f / 255.0f, 130.0f / 255.0f, 130.0f / 255.0f);

    public bool Disable
    {
        get
        {
            return disable;
        }
        set
        {
            // An unchanged value does no work, so repeated sets don't reload the gray material.
            if (disable == value)
            {
                return;
            }

            disable = value;
            Refresh();
        }
    }

    void Awake()
    {
        button = GetComponent<Button>();
        imgOriginColor = button.image.color;

		text = GetComponentInChildren<Text>();

        if (text)
        {
            outline = text.gameObject.GetComponent<Outline>();
            txtOriginColor = text.color;

            if (outline)
            {
                brdOriginColor = outline.effectColor;
            }
        }

        // Only a disabled start needs a refresh; the enabled look is what was captured above.
        if (disable)
        {
            Refresh();
        }
    }

    void Refresh()
    {
        // Disable can be set before Awake; this then returns and Awake reapplies the state.
        if (button == null)
        {
            return;
        }

        if (disable)
        {
            // Loaded from the asset bundles on each disable. A failed load leaves the material
            // null.
            UnityEngine.Object mat = Drarario.ResManager.Instance.LoadWithType("Modules/Common/Material/Gray.mat", typeof(Material));
            button.image.material = mat as Material;
            button.image.color = imageDisableColor;
        }
        else
        {
            button.image.material = null;
            button.image.color = imgOriginColor;
        }

        RefreshText();

    }

    void RefreshText()
    {
        if (text == null)
        {
            return;
        }

        if (disable)
        {
            text.color = textDisableColor;

            if (outline)
            {
                outline.effectColor = textBorderDisableColor;
            }
        }
        else
        {
            text.color = txtOriginColor;
            if (outline)
            {
                outline.effectColor = brdOriginColor;
            }
        }
    }

    static Color GetColor(string col)
    {
        Color color;
        ColorUtility.TryParseHtmlString(col, out color);
        return color;
    }
}
