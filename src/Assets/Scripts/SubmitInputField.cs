using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

public class SubmitInputField : InputField {
	[Serializable]
	public class KeyboardDoneEvent : UnityEvent {
	}

	[SerializeField]
	private KeyboardDoneEvent m_keyboardDone = new KeyboardDoneEvent();

	public KeyboardDoneEvent onKeyboardDone {
		get { return m_keyboardDone; }
		set { m_keyboardDone = value; }
	}

	void Update() {
		// Raised on each frame the touch keyboard reports done; input that was canceled never
		// raises it.
		if (m_Keyboard != null && m_Keyboard.done && !m_Keyboard.wasCanceled) {
			m_keyboardDone.Invoke ();
		}
	}

}
