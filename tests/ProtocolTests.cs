using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Vallalor.Protocol;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void PackedMessageIsFramedWithItsLength()
        {
            EngineHost.Reset();
            // The client keeps its port in an Int16: listen below 32768.
            TcpListener listener = null;
            // 30000 + at most 1999 stays below 32768, so the port survives the cast to short.
            for (int port = 30000 + Environment.ProcessId % 2000; listener == null; port++)
            {
                try
                {
                    listener = new TcpListener(IPAddress.Loopback, port);
                    listener.Start();
                }
                catch (SocketException)
                {
                    listener = null;
                }
            }
            var connected = new ManualResetEventSlim();
            TcpConnection conn = ConnectionManager.Instance.CreateConnection(IPAddress.Loopback, (short)((IPEndPoint)listener.LocalEndpoint).Port);
            conn.OnConnected += c => connected.Set();
            conn.OnConnectFailed += c => { };
            conn.OnDisconnected += c => { };
            conn.Start();
            // AcceptTcpClient blocks until the connection started above reaches the listener.
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                Assert.True(connected.Wait(5000));
                byte[] packed = ProtobufReader.PackMsg(0, 5, (int)ProtobufReader.ProtocolType.PKT_DATA, 42, new byte[] { 1, 2, 3 });
                conn.sendMsg(42, packed);

                BinaryReader reader = new BinaryReader(peer.GetStream());
                // The frame is an Int16 length, read in BinaryReader's little-endian order,
                // followed by that many bytes of protobuf body.
                short len = reader.ReadInt16();
                Assert.Equal(packed.Length, len);
                NTProtocol msg = ProtoBuf.Serializer.Deserialize<NTProtocol>(new MemoryStream(reader.ReadBytes(len)));
                Assert.Equal(1, msg.version);
                Assert.Equal(5, msg.stype);
                Assert.Equal(42, msg.dtype);
                Assert.Equal(new byte[] { 1, 2, 3 }, msg.data);
                // The timestamp is in Unix seconds and must be within a minute of now.
                Assert.InRange(msg.timestamp, DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60);
            }
            conn.Close();
            listener.Stop();
        }

        [Fact]
        public void NetBufferGivesWholeReadsOnly()
        {
            NetBuffer buffer = new NetBuffer();
            byte[] got = new byte[4];

            buffer.append(new byte[] { 1, 2 });
            // With only 2 bytes stored, a get of 4 returns 0 and consumes nothing.
            Assert.Equal(0, buffer.get(4, ref got));
            buffer.append(new byte[] { 3, 4, 5, 6 });
            Assert.Equal(4, buffer.get(4, ref got));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, got);
            // After 4 bytes are taken, 2 remain. A get of 4 returns 0, but a get of 2 returns
            // them.
            Assert.Equal(0, buffer.get(4, ref got));
            Assert.Equal(2, buffer.get(2, ref got));
            Assert.Equal(5, got[0]);
            Assert.Equal(6, got[1]);
        }

        [Fact]
        public void NetBufferGrowsPastItsBaseSize()
        {
            NetBuffer buffer = new NetBuffer();
            // Appending BASE_BUFFER_SIZE + 100 bytes after one byte forces growth. The 7 first and
            // the 9 last show that order is kept across it.
            byte[] big = new byte[NetBuffer.BASE_BUFFER_SIZE + 100];
            big[big.Length - 1] = 9;
            buffer.append(new byte[] { 7 });
            buffer.append(big);

            byte[] got = new byte[big.Length + 1];
            Assert.Equal(got.Length, buffer.get(got.Length, ref got));
            Assert.Equal(7, got[0]);
            Assert.Equal(9, got[got.Length - 1]);
        }
    }
}
