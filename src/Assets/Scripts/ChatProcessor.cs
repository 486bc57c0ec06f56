using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Drives one chat connection: reads packets, runs the login state machine and sends auth and ping
/// frames.
/// </summary>
public class ChatProcessor : ConnectionProcessor {
	public int userId;
	public string token = String.Empty;
	public Drarario.NetworkEventListener listener;

	public ChatProcessorState.ChatProcessorStateName currentState;
	private ChatProcessorStateMachine FSM;
	private TcpConnection conn;
	private ProtobufReader reader;
	public Coroutine FSMCoroutine;

	public ChatProcessor( TcpConnection c ) {
		conn = c;
		reader = new ProtobufReader(conn);
		FSM = new ChatProcessorStateMachine();
		FSM.Awake();
		currentState = ChatProcessorState.ChatProcessorStateName.NONE;
	}

	public int ConnectionId {
		get { return conn.ConnectionId; }
	}

	/// <summary>
	/// The first state and both coroutines are in place before the socket starts, so its ready
	/// message finds a running state machine.
	/// </summary>
	public override void Start() {
		FSM.Configure(this, new ChatProcessorState_Initialize());
		reader.UpdateCoroutine = NetConnectionController.Instance.StartCoroutine(reader.ReaderUpdate());
		FSMCoroutine = NetConnectionController.Instance.StartCoroutine(FSMUpdate());
		conn.Start();
	}

	public override void Stop() {
		NetConnectionController.Instance.StopCoroutine(reader.UpdateCoroutine);
		NetConnectionController.Instance.StopCoroutine(FSMCoroutine);
		conn.Close();
	}

	public override void Process(Vallalor.Protocol.NTProtocol m) {
		FSM.Message("OnIncomingMsg", m);
	}
	
	public override void OnConnectionReady() {
		FSM.Message("OnConnectionReady", null);
	}
	
	/// <summary>
	/// The name is recorded before switching so currentState matches the state being entered.
	/// </summary>
	public void ChangeState( ChatProcessorState state ) {
		currentState = state.name;
		FSM.ChangeState(state);
	}

	public void OnStateComplete( ChatProcessorState state ) {
		FSM.OnStateComplete(this,state);
	}
	
	public void OnAuthNtfSuccess() {
		if (listener != null) {
			listener.OnConnectionEvent(Drarario.NetworkEventType.AuthSuccess, conn);
		}
	}

	/// <summary>
	/// Ticks the state machine once per frame until Stop ends this coroutine.
	/// </summary>
	public IEnumerator FSMUpdate() {
		while(true) {
			FSM.Update();
			yield return null; 
		}
	}

	public void SetRemoteConnId( int cid ) {
		conn.RemoteConnId = cid;
	}

	public int PingInterval { get; set; }

	public void Login() {
		Vallalor.Protocol.AuthReq req = new Vallalor.Protocol.AuthReq();
		req.id = this.userId;
		req.token = token;

		MemoryStream m = new MemoryStream();
		ProtoBuf.Serializer.Serialize(m, req);
		byte[] sb = m.ToArray();

		// The auth request is framed with the remote connection id, AUTH_SERVICE and PKT_DATA. The
		// same 100 goes in the frame and to sendMsg.
		byte[] bb = ProtobufReader.PackMsg(conn.RemoteConnId, (int)ProtobufReader.ServiceType.AUTH_SERVICE, (int)ProtobufReader.ProtocolType.PKT_DATA, 100, sb);

		conn.sendMsg(100, bb);
		Debug.Log("Login: send auth req" );
	}
	
	public void Ping() {
		// A ping has no body: service 0, id 0 and a null payload.
		byte[] bb = ProtobufReader.PackMsg(conn.RemoteConnId, 0, (int)ProtobufReader.ProtocolType.PKT_PINGPONG, 0, null);
		conn.sendMsg(0, bb);
	}
}
