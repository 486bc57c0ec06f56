using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// Owns the TCP connections and one ChatProcessor per connection, keyed by the connection object.
/// </summary>
public class NetConnectionController : PersistentSingleton <NetConnectionController>
{
    private Queue<NetPacket> _queue;
    private Drarario.NetworkEventListener    _listener;
    /// <summary>
    /// One stream is reused for every payload.
    /// </summary>
    private MemoryStream _stream = new MemoryStream();
    private List<TcpConnection>  conns        = new List<TcpConnection>();
    private Dictionary<TcpConnection, ConnectionProcessor> processors = new Dictionary<TcpConnection, ConnectionProcessor>();
	
    public Drarario.NetworkEventListener Listener {
        set {  _listener = value; }
    }

    protected virtual void Start() { _queue = new Queue<NetPacket>(); }


    protected virtual void Update() {}

	void OnDestroy() {
		DisConnectAll();
	}
	
    public void SubmitPayloadData(int connId, byte[] bb, int size) {
        // Clearing first keeps bytes of a longer earlier payload from being read after this one.
        _stream.SetLength(0);
        _stream.Position = 0;
        _stream.Write(bb, 0, size);
        _stream.SetLength(size);
        _stream.Position = 0;

        // Throws on malformed bytes; ReaderState_NeedData catches and logs that.
        Vallalor.Protocol.NTProtocol data = Serializer.Deserialize<Vallalor.Protocol.NTProtocol>(_stream);
        if (data == null) {
            return;
        }
        DispatchPacketToProcessor(connId, data);
    }

    /// <summary>
    /// _queue is created in Start, so this needs Start to have run.
    /// </summary>
    public void SubmitPacket(int connId, Vallalor.Protocol.NTProtocol msg) {
        _queue.Enqueue(new NetPacket(connId, msg));
    }

    public void DispatchPacketToProcessor (int connId, Vallalor.Protocol.NTProtocol msg) {
        ConnectionProcessor processor = FindProcessorById(connId);
        if (processor == null) {
            Debug.Log("Connection Processor not found for ID " + connId);
            return;
        }
        processor.Process(msg);
    }

    /// <summary>
    /// Gives null both before Start and when the queue is empty.
    /// </summary>
    public NetPacket PollPacket() {
        if (_queue == null || _queue.Count == 0) {
            return null;
        }
        return _queue.Dequeue();
    }

    /// <summary>
    /// Only ports up to 32767 fit in Int16.
    /// </summary>
    public int ConnectToServer( string host, Int16 port ) {
        IPAddress ip = IPAddress.None;
        try {
            ip = IPAddress.Parse(host);
        } catch (System.FormatException) {
            // A host that is not a literal address is looked up. The first address of either
            // family is taken. With no addresses, ip stays IPAddress.None.
            IPHostEntry hostinfo = Dns.GetHostEntry(host);
            IPAddress[] addrs = hostinfo.AddressList;
            foreach (IPAddress ipAddress in addrs) {
                if (ipAddress.AddressFamily == AddressFamily.InterNetwork) {
                    Debug.Log("get ipv4 address " + ipAddress);
                } else if (ipAddress.AddressFamily == AddressFamily.InterNetworkV6) {
                    Debug.Log("get ipv6 address " + ipAddress);
                }
                ip = ipAddress;
                break;
            }
        }

        TcpConnection conn = ConnectionManager.Instance.CreateConnection(ip, port);
        ConnectionProcessor processor = new ChatProcessor(conn);
        // Connection and processor are registered before the handlers and Start, so OnConnected
        // can find the processor.
        conns.Add(conn);
        processors.Add(conn, processor);

        conn.OnConnectFailed += OnConnectFailed;
        conn.OnConnected += OnConnected;
        conn.OnDisconnected += OnDisconnected;

        processor.Start();

        return conn.ConnectionId;
    }

    public int ConnectToServerAsUser(string host, Int16 port, int uid, string token) {
        int connId = ConnectToServer(host, port);
        ConnectionProcessor processor = FindProcessorById(connId);
        // ConnectToServer always creates a ChatProcessor, so this cast gives a non-null value.
        // Credentials are set only after processor.Start() has run.
        ChatProcessor cp = processor as ChatProcessor;
        cp.userId = uid;
        cp.token = token;
        cp.listener = _listener;
        return connId;
    }

    TcpConnection FindConnectionById(int connId) {
        for (int i = 0, len = conns.Count; i < len; i++) {
            if (conns[i] != null && conns[i].ConnectionId == connId) {
                return conns[i];
            }
        }
        return null;
    }

    public void DisConnectAll() {
        // Ends because each CloseConnection removes the first connection with that id.
        while (conns.Count > 0) {
			CloseConnection(conns[0].ConnectionId);
        }
    }


    ConnectionProcessor FindProcessorById(int connId) {
        TcpConnection connection = FindConnectionById(connId);
        return FindProcessorByConnection(connection);
    }

    ConnectionProcessor FindProcessorByConnection (TcpConnection conn) {
        if (conn != null) {
            ConnectionProcessor processor;
            if (processors.TryGetValue(conn, out processor)) {
                return processor;
            }
        }
        return null;
    }

    public bool isConnectionOpen(int connId) {
        TcpConnection conn = FindConnectionById(connId);
        if (conn != null) {
            return conn.isOpen();
        }
        return false;
    }

    public void CloseConnection(int connId) {
		TcpConnection conn = FindConnectionById(connId);
		if (conn != null) {
			ConnectionProcessor processor = FindProcessorByConnection(conn);
			// conn.Close() is called here only when no processor is registered.
			if (processor != null) {
				processor.Stop();
				processors.Remove(conn);
			} else {
				conn.Close();
			}
			conns.Remove(conn);
		}
    }

    public void OnDisconnected(TcpConnection c) {
        Debug.Log("NCC: connection " + c.ConnectionId + " disconnected (receive 0 byte) ");
        // Without a listener, events are only logged or dropped.
        if (_listener == null) {
            return;
        }
        _listener.OnDisconnected(c);
    }

    public void OnConnectFailed(TcpConnection c) {
        if (_listener == null) {
            return;
        }
        _listener.OnConnectFailed(c);
    }
    
    public void OnConnected(TcpConnection c) {
        Debug.Log("NCC: connection connected " + c.ConnectionId);
		// The processor hears of the connection before the listener does.
		ConnectionProcessor cp = FindProcessorByConnection(c);
		if (cp != null) {
			cp.OnConnectionReady();
		}
        if (_listener == null) {
            return;
        }
        _listener.OnConnected(c);
    }

    /// <summary>
    /// An unknown connId is ignored.
    /// </summary>
    public void SendToConnection (int connId, int dtype, byte[] data) {
        TcpConnection conn = FindConnectionById(connId);
        if (conn != null) {
            conn.sendMsg(dtype, data);
        }
    }
}
