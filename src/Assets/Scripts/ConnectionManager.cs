using System;
using System.Net.NetworkInformation;
using UnityEngine;
using System.Net.Sockets;

public class ConnectionManager : PersistentSingleton<ConnectionManager> {
    static int seq = 1;

	protected virtual void Start() {}

	protected virtual void Update() {}

	public TcpConnection CreateConnection(System.Net.IPAddress ip, Int16 port) {
		TcpConnection c = new TcpConnection();
		// Ids come from one static counter shared by every caller and start at 1.
		c.ConnectionId = seq++;
		c.Host = ip;
		c.Port = port;
		return c;
	}
}
