using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using UnityEngine;

namespace Drarario {
	// Lua's way to the chat server: events from socket threads are queued and raised in Update.
	public class NetworkManager : MonoBehaviour, NetworkEventListener {
		/// <summary>
		/// Created on first use on its own GameObject, which survives scene loads.
		/// </summary>
		private static NetworkManager instance;
		public Action<NetworkEvent> onNetworkEvent;
		private readonly List<NetworkEvent> pending = new List<NetworkEvent>();
		/// <summary>
		/// Local ids of the connections Lua opened. Update drops events for any other id.
		/// </summary>
		private readonly HashSet<int> cids = new HashSet<int>();

		public static NetworkManager Instance {
			get {
				if (instance == null) {
					GameObject go = new GameObject("NetworkManager");
					DontDestroyOnLoad(go);
					instance = go.AddComponent<NetworkManager>();
				}
				return instance;
			}
		}

		public void ConnectTo(string host, short port, int uid, string token) {
			NetConnectionController ncc = NetConnectionController.Instance;
			ncc.Listener = this;
			// The listener is set before connecting so the connection's first events come here.
			cids.Add(ncc.ConnectToServerAsUser(host, port, uid, token));
		}

		public void DisConnectAll() {
			// Cleared first so that any events still queued for these connections are dropped in
			// Update.
			cids.Clear();
			NetConnectionController.Instance.DisConnectAll();
		}

		// As UnityEngine.NetworkReachability: 0 not reachable, 1 carrier data network, 2 local area network.
		public int GetReachAbility() {
			if (!NetworkInterface.GetIsNetworkAvailable()) {
				return 0;
			}
			int best = 0;
			foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces()) {
				// Interfaces that are down, and loopback, don't count.
				if (n.OperationalStatus != OperationalStatus.Up || n.NetworkInterfaceType == NetworkInterfaceType.Loopback) {
					continue;
				}
				bool wwan = n.NetworkInterfaceType == NetworkInterfaceType.Wwanpp || n.NetworkInterfaceType == NetworkInterfaceType.Wwanpp2;
				// Wired and Wi-Fi both count as 2; e.g. an up cellular interface plus an up Wi-Fi
				// interface gives 2.
				best = Math.Max(best, wwan ? 1 : 2);
			}
			return best;
		}

		public void OnConnected(TcpConnection c) {
			OnEvent(NetworkEventType.ConnectSuccess, c.ConnectionId, null);
		}

		public void OnDisconnected(TcpConnection c) {
			OnEvent(NetworkEventType.ConnectLost, c.ConnectionId, null);
		}

		public void OnConnectFailed(TcpConnection c) {
			OnEvent(NetworkEventType.ConnectFailed, c.ConnectionId, null);
		}

		public void OnConnectionEvent(NetworkEventType type, TcpConnection c) {
			OnEvent(type, c.ConnectionId, null);
		}

		public void OnEvent(NetworkEventType type, int cid, string attach) {
			// May run on a socket thread. Only the queue is touched under the lock, and Lua is
			// never called from here.
			lock (pending) {
				pending.Add(new NetworkEvent { type = type, cid = cid, attach = attach });
			}
		}

		// Raises the queued events of open connections; a failed or lost one is closed and says nothing more.
		void Update() {
			NetworkEvent[] events;
			lock (pending) {
				// Copied and cleared under the lock, then raised outside it, so socket threads are
				// not held up while Lua handlers run.
				events = pending.ToArray();
				pending.Clear();
			}
			foreach (NetworkEvent e in events) {
				if (!cids.Contains(e.cid)) {
					continue;
				}
				// The id leaves cids before the callback, so this closing event still reaches Lua
				// but later events for the id are dropped.
				if (e.type == NetworkEventType.ConnectFailed || e.type == NetworkEventType.ConnectLost) {
					cids.Remove(e.cid);
					NetConnectionController.Instance.CloseConnection(e.cid);
				}
				if (onNetworkEvent != null) {
					onNetworkEvent(e);
				}
			}
		}
	}
}
