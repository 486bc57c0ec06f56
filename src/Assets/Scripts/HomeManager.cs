using UnityEngine;

/// <summary>
/// points is assigned in the Inspector; this class only exposes it.
/// </summary>
public class HomeManager : MonoBehaviour {
    public Transform[] points; 
}
