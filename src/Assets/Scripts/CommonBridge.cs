using UnityEngine;

using SLua;

public class CommonBridge : MonoBehaviour
{
	public Transform target;

	/// <summary>
	/// Forwards the event to the first IDrararioEventHandler found on target; a null target drops
	/// the event.
	/// </summary>
	public void OnAnyEnvent(string eventName)
	{
		if (target == null)
		{
			return;
		}

		IDrararioEventHandler handler = target.GetComponent<IDrararioEventHandler>();
		handler.OnEvent(eventName);
	}

	public void OnAnyEnventWithType(int type, string eventName)
	{
		if (target == null)
		{
			return;
		}

		IDrararioEventHandler handler = target.GetComponent<IDrararioEventHandler>();
		handler.OnEvented(type, eventName);
	}
}
