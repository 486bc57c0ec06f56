// Stand-in for the game's chat server (TCP): not the product's server; written from the client's
// framing in src/ (TcpConnection, ProtobufReader, ChatProcessor): each packet is a 2-byte
// little-endian length and a protobuf Vallalor.Protocol.NTProtocol.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ProtoBuf;
using Vallalor.Protocol;

namespace GameServer {
	public class ChatServer {
		const int PKT_DATA = 0, PKT_AUTHED = 20, PKT_PINGPONG = 99;
		const int AUTH_SERVICE = 0, MSG_SERVICE = 5, AUTH_REQ = 100;

		class Client {
			public int id;
			public TcpClient tcp;
		}

		readonly TcpListener listener;
		readonly List<Client> clients = new List<Client>();
		int lastId = 1000;

		public ChatServer(int port) {
			listener = new TcpListener(IPAddress.Loopback, port);
		}

		public int Port {
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		public void Start() {
			listener.Start();
			new Thread(Accept) { IsBackground = true }.Start();
		}

		public void Stop() {
			listener.Stop();
			CloseAll();
		}

		// A framed data packet holding the text, as Send takes it.
		public static byte[] DataFrame(string text) {
			return Frame(Packet(PKT_DATA, MSG_SERVICE, 0, Encoding.UTF8.GetBytes(text)));
		}

		// Writes the bytes as they are to every connection.
		public void Send(byte[] bytes) {
			foreach (Client c in Clients()) {
				Send(c, bytes);
			}
		}

		public void CloseAll() {
			foreach (Client c in Clients()) {
				Close(c);
			}
		}

		Client[] Clients() {
			lock (clients) {
				return clients.ToArray();
			}
		}

		void Accept() {
			try {
				while (true) {
					Client c = new Client { id = Interlocked.Increment(ref lastId), tcp = listener.AcceptTcpClient() };
					lock (clients) {
						clients.Add(c);
					}
					new Thread(() => Serve(c)) { IsBackground = true }.Start();
				}
			} catch (SocketException) {
			} catch (ObjectDisposedException) {
			}
		}

		void Serve(Client c) {
			try {
				Stream s = c.tcp.GetStream();
				byte[] head = new byte[2];
				while (Read(s, head)) {
					byte[] body = new byte[head[0] | head[1] << 8];
					if (!Read(s, body)) {
						break;
					}
					Handle(c, Serializer.Deserialize<NTProtocol>(new MemoryStream(body)));
				}
			} catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException || e is ProtoException) {
			}
			Close(c);
		}

		static bool Read(Stream s, byte[] b) {
			int got = 0, n;
			while (got < b.Length && (n = s.Read(b, got, b.Length - got)) > 0) {
				got += n;
			}
			return got == b.Length;
		}

		void Handle(Client c, NTProtocol m) {
			if (m.type == PKT_PINGPONG) {
				Send(c, Frame(Packet(PKT_PINGPONG, 0, c.id, null)));
			} else if (m.type == PKT_DATA && m.stype == AUTH_SERVICE && m.dtype == AUTH_REQ) {
				AuthReq req = Serializer.Deserialize<AuthReq>(new MemoryStream(m.data ?? new byte[0]));
				Console.WriteLine("chat: user " + req.id + " authenticated as connection " + c.id);
				Send(c, Frame(Packet(PKT_AUTHED, AUTH_SERVICE, c.id, null)));
			}
		}

		void Send(Client c, byte[] bytes) {
			try {
				lock (c) {
					c.tcp.GetStream().Write(bytes, 0, bytes.Length);
				}
			} catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException) {
			}
		}

		void Close(Client c) {
			lock (clients) {
				clients.Remove(c);
			}
			c.tcp.Close();
		}

		static NTProtocol Packet(int type, int stype, int cid, byte[] data) {
			return new NTProtocol { version = 1, type = type, stype = stype, cid = cid, data = data, timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
		}

		static byte[] Frame(NTProtocol m) {
			MemoryStream s = new MemoryStream();
			s.Write(new byte[2], 0, 2);
			Serializer.Serialize(s, m);
			byte[] b = s.ToArray();
			b[0] = (byte)(b.Length - 2);
			b[1] = (byte)((b.Length - 2) >> 8);
			return b;
		}
	}
}
