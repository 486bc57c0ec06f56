using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// Asynchronous TCP client. Connect, receive and send callbacks, and the events raised from them,
/// may run on thread-pool threads rather than Unity's main thread.
/// </summary>
public class TcpConnection
{
    // Client socket.
    private Socket client;

    public event OnTcpConnectionEvent OnConnected;
    public event OnTcpConnectionEvent OnDisconnected;
    public event OnTcpConnectionEvent OnConnectFailed;

    // ManualResetEvent instances signal completion.
    private ManualResetEvent sendDone =
        new ManualResetEvent(false);
    private ManualResetEvent receiveDone =
        new ManualResetEvent(false);

    public delegate void OnTcpConnectionEvent(TcpConnection c);
    public delegate void ProcessDataDelegate(TcpConnection conn, byte[] data, int size);
    public ProcessDataDelegate dataHandler;


    /// <summary>
    /// Written from socket callbacks, so it can change while another thread reads it through
    /// isOpen.
    /// </summary>
    private bool isConnected = false;

    public short Port { get; set; }
    public int ConnectionId { get; set; }
    public int RemoteConnId { get; set; }
    public IPAddress Host { get; set; }

    public bool isOpen()
    {
        return isConnected;
    }

    /// <summary>
    /// Closing the socket ends the pending receive, whose callback then clears isConnected and
    /// raises OnDisconnected.
    /// </summary>
    public void Close()
    {
        if (client != null)
        {
            client.Close();
        }
    }


    public void Start()
    {
        try
        {
            IPEndPoint ip = new IPEndPoint(Host, Port);

            client = new Socket(Host.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            client.BeginConnect(ip,
                 new AsyncCallback(ConnectCallback), client);
        }
        catch (Exception e)
        {
            Console.WriteLine(e.ToString());
            Debug.Log("Exception: Start " + e);
            OnConnectFailed(this);
        }
    }

    private void ConnectCallback(IAsyncResult ar)
    {
        try
        {
            // Retrieve the socket from the state object.
            Socket client = (Socket)ar.AsyncState;

            // Complete the connection.
            client.EndConnect(ar);
            Console.WriteLine("Socket connected to {0}",
                client.RemoteEndPoint.ToString());
            // Signal that the connection has been made.
            isConnected = true;
            // Receiving starts only after the OnConnected handlers return, so data cannot reach
            // dataHandler before they finish.
            OnConnected(this);

            Receive(client);

        }
        catch (Exception e)
        {
            Debug.Log("Exception: ConnectCB " + e);
            OnConnectFailed(this);
        }
    }

    private void Receive(Socket client)
    {
        // Begin receiving the data from the remote device.
        try
        {
            StateObject state = new StateObject();
            state.workSocket = client;
            client.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0,
               new AsyncCallback(ReceiveCallback), state);
        }
        catch (Exception e)
        {
            Debug.Log("Exception: Receive " + e);
        }
    }

    private void ReceiveCallback(IAsyncResult ar)
    {
        try
        {
            // Retrieve the state object and the client socket
            // from the asynchronous state object.
            StateObject state = (StateObject)ar.AsyncState;
            Socket client = state.workSocket;

            // Read data from the remote device.
            int bytesRead = client.EndReceive(ar);

            // Zero bytes read means the remote side closed the connection.
            if (bytesRead > 0)
            {

                if (dataHandler != null)
                {
                    // The handler gets the shared receive buffer, which is overwritten by the next
                    // read, so it must copy any bytes it keeps. A chunk is whatever TCP delivered,
                    // so it may hold part of a message or several messages.
                    dataHandler(this, state.buffer, bytesRead);
                }

                // Starts the next read with the same state object, which keeps exactly one receive
                // pending at a time.
                client.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0,
                new AsyncCallback(ReceiveCallback), state);
            }
            else
            {
                if (state.sb.Length > 1)
                {
                }
                // Signal that all bytes have been received.
                receiveDone.Set();

                Debug.Log("ReceiveCB: Disconnected ? ");
                isConnected = false;
                OnDisconnected(this);
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e.ToString());
            Debug.Log("Exception: receive CB " + e);
            // Any receive failure is treated as a disconnect.
            isConnected = false;
            OnDisconnected(this);

        }
    }

    public void sendMsg(int dt, byte[] bb)
    {

        // Frame layout is a 2-byte length prefix followed by the payload. For example, a 5-byte
        // payload is sent as 7 bytes, with the prefix 05 00 on a little-endian machine.
        byte[] sendbytes = new byte[2 + bb.Length];

        // The payload length must fit in a short (at most 32767 bytes). The prefix uses
        // BitConverter's native byte order.
        short sLen = (short)bb.Length;

        byte[] WordBytes = BitConverter.GetBytes(sLen);

        // Put the length in front of the payload
        System.Array.Copy(WordBytes, 0, sendbytes, 0, 2);
        System.Array.Copy(bb, 0, sendbytes, 2, sLen);

        try
        {
            // Begin sending the data to the remote device.
            client.BeginSend(sendbytes, 0, sendbytes.Length, 0,
                new AsyncCallback(SendCallback), client);

        }
        catch (Exception e)
        {
            Debug.Log("Exception: begin send " + e.Message);
        }
    }



    public void Ping()
    {

    }


    private void SendCallback(IAsyncResult ar)
    {
        try
        {
            // Retrieve the socket from the state object.
            Socket client = (Socket)ar.AsyncState;

            // Complete sending the data to the remote device.
            int bytesSent = client.EndSend(ar);
            Console.WriteLine("Sent {0} bytes to server.", bytesSent);

            // Signal that all bytes have been sent.
            sendDone.Set();
        }
        catch (Exception e)
        {
            Console.WriteLine(e.ToString());
            Debug.Log("Exception: Send CB " + e);
        }
    }
}
