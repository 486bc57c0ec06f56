using System.Net.Sockets;
using System.Text;

/// <summary>
/// Per-read state; buffer is fixed at BufferSize, 256 bytes.
/// </summary>
public class StateObject {
    public const int BufferSize = 256;
    public Socket workSocket = null;
    public byte[] buffer = new byte[BufferSize];
    public StringBuilder sb = new StringBuilder();
}
