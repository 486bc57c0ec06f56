using UnityEngine;
using UnityEngine.UI;

public class InputFieldUtils : MonoBehaviour {

    private InputField inputField;
	// Use this for initialization
    void Start()
    {
        inputField = GetComponent<InputField>();
    }

    /// <summary>
    /// Returns -1 before Start has run or when there is no InputField. Empty text gives 0.
    /// </summary>
    public int GetLength()
    {
        if (inputField == null)
            return -1;
        return inputField.text.Length;
    }
}
