using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// Cuts the connection's byte stream into packets, each a 2-byte length then that many payload
/// bytes, using a two-state machine.
/// </summary>
public class ProtobufReader {
	public enum ServiceType {
		AUTH_SERVICE = 0,
		MSG_SERVICE = 5
	}
	
	public enum ProtocolType {
		PKT_DATA = 0,
		PKT_SERVICE_REG = 11,
		PKT_REDIRECT = 12,
		PKT_AUTHED = 20,
		PKT_DISCONNECTED = 21,
		PKT_PINGPONG = 99,
		PKT_ERROR = 100,
		PKT_CHANEND = 200,
	}
	
	public ReaderState.ReaderStateName currentState;
	private ProtobufReaderStateMachine FSM;
	private TcpConnection conn;
	private NetBuffer buff;
	private int currPacketLen = -1;
	public Coroutine UpdateCoroutine;

	public ProtobufReader( TcpConnection conn ) {
		this.conn = conn;
        FSM = new ProtobufReaderStateMachine();
		FSM.Awake ();
		FSM.Configure(this, new ReaderState_NeedLength());
		buff = new NetBuffer();
		currentState = ReaderState.ReaderStateName.NEED_LENGTH;
		// Incoming bytes go to this reader's buffer.
		this.conn.dataHandler = OnDataReceived;
	}
	
	public int ConnectionId {
		get { return conn.ConnectionId; }
	}

	public int CurrPacketLen {
		get { return currPacketLen; }
		set { currPacketLen = value; }
	}
	
	public void ChangeState( ReaderState state ) {
		currentState = state.name;
		FSM.ChangeState(state);
	}
	
	public void OnStateComplete( ReaderState state ) {
		FSM.OnStateComplete(this, state);
	}
	
	public void OnDataReceived(TcpConnection conn, byte[] data, int size) {
		// Append and FSM.Update lock the same buffer, so a state never sees a half-appended chunk.
		lock (buff) buff.append(data, 0, size);
	}
	
	public void OnConnected(TcpConnection c) {
		Debug.Log("reader: connection connected");
	}
	
	public void OnError(TcpConnection c) {
		Debug.Log("Reader: socket error");
	}

	public void Update() {
		lock (buff) FSM.Update();
	}

	/// <summary>
	/// Gives -1 and consumes nothing until 2 bytes are buffered. Byte order is the machine's: 0x10
	/// 0x00 gives 16 on little-endian. Values above 32767 come out negative.
	/// </summary>
	public int GetPacketLengthFromBuffer() {
		int ret = -1;
		byte[] tmp = new byte[2];
		int rr = buff.get(2, ref tmp);
		if (rr == 2) {
			ret = BitConverter.ToInt16(tmp, 0);
		}
		return ret;
	}
	
	/// <summary>
	/// Gives -1 until all CurrPacketLen bytes are buffered.
	/// </summary>
	public int GetPacketDataFromBuffer(ref byte[] bb) {
		int ret = -1;
		if (currPacketLen > 0) {
			int got = buff.get(currPacketLen, ref bb);
			if (got == currPacketLen) {
				ret = got;
			}
		}
		return ret;
	}
	
	/// <summary>
	/// Coroutine body: one Update per frame.
	/// </summary>
	public IEnumerator ReaderUpdate() {
		while(true) {
			Update();
			yield return null; 
		}
	}

	public void Stop() { }

    /// <summary>
    /// Gives bare protobuf bytes; no length header is added here. The timestamp is whole seconds
    /// since the Unix epoch.
    /// </summary>
    public static byte[] PackMsg ( int cid, int st, int t, int dt, byte[] mb ) {
        MemoryStream m = new MemoryStream();
        Vallalor.Protocol.NTProtocol msg = new Vallalor.Protocol.NTProtocol();
        msg.cid = cid;
        msg.version = 1;
        msg.stype = st;
        msg.dtype = dt;
        msg.data = mb;
        msg.type = t;
        long ts = DateTime.UtcNow.Ticks - DateTime.Parse("01/01/1970 00:00:00").Ticks;
        ts = ts / TimeSpan.TicksPerSecond;
        msg.timestamp = ts;
        m.SetLength(0);
        ProtoBuf.Serializer.Serialize(m, msg);
        byte[] bb = m.ToArray();
        m.Close();
        return bb;
    }
}
