namespace Drarario {
	public enum NetworkEventType {
		ConnectSuccess,
		AuthSuccess,
		ConnectFailed,
		ConnectLost,
		MsgRecieved,
		NetworkChanged
	}

	// What Lua gets from NetworkManager.onNetworkEvent: cid is the connection's local id.
	public class NetworkEvent {
		public NetworkEventType type;
		public int cid;
		/// <summary>
		/// Received text for MsgRecieved. The connection events pass null.
		/// </summary>
		public string attach;
	}

	// Told of connection events by NetConnectionController and ChatProcessor, maybe on a socket's thread.
	public interface NetworkEventListener {
		void OnConnected(TcpConnection c);
		void OnDisconnected(TcpConnection c);
		void OnConnectFailed(TcpConnection c);
		void OnConnectionEvent(NetworkEventType type, TcpConnection c);
		void OnEvent(NetworkEventType type, int cid, string attach);
	}
}
