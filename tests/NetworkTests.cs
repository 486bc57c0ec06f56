using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Drarario;
using GameServer;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

public class NetworkTests : IDisposable {
	readonly ChatServer server;
	readonly List<NetworkEvent> events = new List<NetworkEvent>();

	public NetworkTests() {
		EngineHost.Reset();
		server = StartServer();
		// Every event is recorded in arrival order. The tests check both order and count.
		NetworkManager.Instance.onNetworkEvent = e => events.Add(e);
	}

	public void Dispose() {
		NetworkManager.Instance.DisConnectAll();
		server.Stop();
	}

	// The client's ports are Int16: a free one below 32768.
	static ChatServer StartServer() {
		// Starting from the process id makes parallel runs tend toward different ports. 20000 + at
		// most 9999 stays below 32768 unless many ports are taken.
		for (int port = 20000 + Environment.ProcessId % 10000; ; port++) {
			try {
				ChatServer s = new ChatServer(port);
				s.Start();
				return s;
			} catch (SocketException) {
			}
		}
	}

	List<NetworkEvent> Of(NetworkEventType type) {
		return events.Where(e => e.type == type).ToList();
	}

	void ConnectAndAuthenticate() {
		NetworkManager.Instance.ConnectTo("127.0.0.1", (short)server.Port, 42, "token");
		Assert.True(EngineHost.RunUntil(() => Of(NetworkEventType.AuthSuccess).Count > 0));
	}

	string[] Received(int count) {
		Assert.True(EngineHost.RunUntil(() => Of(NetworkEventType.MsgRecieved).Count >= count));
		// Thirty more frames let any extra or duplicated message show up before the result is
		// read.
		EngineHost.Run(30);
		return Of(NetworkEventType.MsgRecieved).Select(e => e.attach).ToArray();
	}

	[Fact]
	public void ConnectsAuthenticatesAndReceives() {
		ConnectAndAuthenticate();
		Assert.Equal(new[] { NetworkEventType.ConnectSuccess, NetworkEventType.AuthSuccess }, events.Select(e => e.type));
		server.Send(ChatServer.DataFrame("hello"));
		Assert.Equal(new[] { "hello" }, Received(1));
		// All events of one connection carry the same cid.
		Assert.All(events, e => Assert.Equal(events[0].cid, e.cid));
	}

	[Fact]
	public void NothingListeningGivesConnectFailed() {
		// The server is stopped before connecting, so nothing listens on its port.
		server.Stop();
		NetworkManager.Instance.ConnectTo("127.0.0.1", (short)server.Port, 42, "token");
		Assert.True(EngineHost.RunUntil(() => events.Count > 0));
		EngineHost.Run(30);
		Assert.Equal(new[] { NetworkEventType.ConnectFailed }, events.Select(e => e.type));
	}

	[Fact]
	public void ServerClosingGivesConnectLost() {
		ConnectAndAuthenticate();
		server.CloseAll();
		Assert.True(EngineHost.RunUntil(() => Of(NetworkEventType.ConnectLost).Count > 0));
		EngineHost.Run(30);
		Assert.Single(Of(NetworkEventType.ConnectLost));
	}

	[Fact]
	public void TwoPacketsInOneRead() {
		ConnectAndAuthenticate();
		server.Send(ChatServer.DataFrame("one").Concat(ChatServer.DataFrame("two")).ToArray());
		Assert.Equal(new[] { "one", "two" }, Received(2));
	}

	[Fact]
	public void OnePacketOverTwoReads() {
		ConnectAndAuthenticate();
		byte[] frame = ChatServer.DataFrame("split in two");
		server.Send(frame.Take(frame.Length / 2).ToArray());
		// The predicate is always false, so this only waits 0.2. Half a frame must not produce a
		// message.
		EngineHost.RunUntil(() => false, 0.2f);
		Assert.Empty(Of(NetworkEventType.MsgRecieved));
		server.Send(frame.Skip(frame.Length / 2).ToArray());
		Assert.Equal(new[] { "split in two" }, Received(1));
	}
}
