using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class UIDepth : MonoBehaviour
{
    public int order = 0;

	public bool isUI = true;

    /// <summary>
    /// Applied once at Start, also in the editor. Later changes to order have no effect until Start
    /// runs again.
    /// </summary>
    void Start()
    {
        if (isUI)
        {
            Canvas canvas = GetComponent<Canvas>();
            if (canvas == null)
            {
                canvas = gameObject.AddComponent<Canvas>();
            }
            // Without overrideSorting, the nested Canvas would ignore sortingOrder.
            canvas.overrideSorting = true;
            canvas.sortingOrder = order;

        }
        else
        {
            Renderer[] arr = this.GetComponentsInChildren<Renderer>();
            foreach (var renderer in arr)
            {
                renderer.sortingOrder = order;
            }
        }
    }
}
