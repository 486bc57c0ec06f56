using System;
using System.IO;
using System.Text;
using UnityEngine;
using Vallalor.Protocol;
using Drarario;

/// <summary>
/// Base for chat connection states. ChatProcessorStateMachine picks the next state from name.
/// </summary>
public abstract class ChatProcessorState : FsmState<ChatProcessor> {
	public enum ChatProcessorStateName {
		NONE,
		INITIALIZE,
		AUTHENTICATING,
		AUTHED
	}

	public readonly ChatProcessorStateName name;

	protected ChatProcessorState(ChatProcessorStateName name) {
		this.name = name;
	}

	/// <summary>
	/// Only OnIncomingMsg is handled here. Other messages are ignored unless a subclass overrides
	/// Message.
	/// </summary>
	public override void Message(ChatProcessor owner, string msg, object obj) {
		if (msg == "OnIncomingMsg") {
			OnPacket(owner, (NTProtocol)obj);
		}
	}

	// Packets that mean the same in every state.
	protected virtual void OnPacket(ChatProcessor owner, NTProtocol m) {
		switch ((ProtobufReader.ProtocolType)m.type) {
		case ProtobufReader.ProtocolType.PKT_ERROR:
			// An error packet without a body is logged with a default NTProtocolError.
			NTProtocolError err = m.data == null ? new NTProtocolError() : ProtoBuf.Serializer.Deserialize<NTProtocolError>(new MemoryStream(m.data));
			Debug.LogError("chat: server error " + err.code + " " + err.message);
			break;
		case ProtobufReader.ProtocolType.PKT_DISCONNECTED:
			Debug.Log("chat: server disconnected connection " + owner.ConnectionId);
			// The listener is told of the loss; the current state does not change.
			Raise(owner, NetworkEventType.ConnectLost, null);
			break;
		}
	}

	protected static void Raise(ChatProcessor owner, NetworkEventType type, string attach) {
		if (owner.listener != null) {
			owner.listener.OnEvent(type, owner.ConnectionId, attach);
		}
	}
}

// Waits until the connection is ready (told from the socket's thread).
public class ChatProcessorState_Initialize : ChatProcessorState {
	const int DefaultPingInterval = 15;
	/// <summary>
	/// Written by Message and read by Update on the main thread.
	/// </summary>
	private volatile bool ready;

	public ChatProcessorState_Initialize() : base(ChatProcessorStateName.INITIALIZE) {}

	public override void Enter(ChatProcessor owner) {
		// A PingInterval of zero or below becomes 15 seconds. A positive value set before Start is
		// kept.
		if (owner.PingInterval <= 0) {
			owner.PingInterval = DefaultPingInterval;
		}
	}

	public override void Message(ChatProcessor owner, string msg, object obj) {
		if (msg == "OnConnectionReady") {
			ready = true;
		}
		base.Message(owner, msg, obj);
	}

	/// <summary>
	/// Completion happens here rather than in Message, so the state change runs on the state
	/// machine's per-frame tick.
	/// </summary>
	public override void Update(ChatProcessor owner) {
		if (ready) {
			owner.OnStateComplete(this);
		}
	}
}

// Sends the login and waits for PKT_AUTHED.
public class ChatProcessorState_Authenticating : ChatProcessorState {
	public ChatProcessorState_Authenticating() : base(ChatProcessorStateName.AUTHENTICATING) {}

	public override void Enter(ChatProcessor owner) {
		owner.Login();
	}

	protected override void OnPacket(ChatProcessor owner, NTProtocol m) {
		// Until auth, every other packet gets only the shared handling.
		if (m.type != (int)ProtobufReader.ProtocolType.PKT_AUTHED) {
			base.OnPacket(owner, m);
			return;
		}
		// Pings use this id as RemoteConnId, so it is set before the state completes.
		owner.SetRemoteConnId(m.cid);
		owner.OnAuthNtfSuccess();
		owner.OnStateComplete(this);
	}
}

// Pings every PingInterval seconds and passes data packets to the listener.
public class ChatProcessorState_Authed : ChatProcessorState {
	/// <summary>
	/// Seconds since the last ping. A new state starts at zero, so the first ping goes out one
	/// interval after auth.
	/// </summary>
	private float sincePing;

	public ChatProcessorState_Authed() : base(ChatProcessorStateName.AUTHED) {}

	public override void Update(ChatProcessor owner) {
		sincePing += Time.deltaTime;
		// With PingInterval 15 at 60 fps, a ping goes out about every 900 frames. Time past the
		// interval is dropped on reset.
		if (sincePing >= owner.PingInterval) {
			sincePing = 0;
			owner.Ping();
		}
	}

	protected override void OnPacket(ChatProcessor owner, NTProtocol m) {
		if (m.type == (int)ProtobufReader.ProtocolType.PKT_DATA) {
			// Data bodies reach the listener as UTF-8 text, and a missing body becomes an empty
			// string. Pong packets are dropped.
			Raise(owner, NetworkEventType.MsgRecieved, m.data == null ? string.Empty : Encoding.UTF8.GetString(m.data));
		} else if (m.type != (int)ProtobufReader.ProtocolType.PKT_PINGPONG) {
			base.OnPacket(owner, m);
		}
	}
}
