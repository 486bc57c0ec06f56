using UnityEngine;

public class UIRootLaunch : MonoBehaviour
{
    /// <summary>
    /// Start has no body, so this component adds no behaviour.
    /// </summary>
    void Start()
    {
    }
}
