using Vallalor.Protocol;

/// <summary>
/// Pairs a decoded message with the id of the connection it arrived on.
/// </summary>
public class NetPacket {
    public int connId;
    public NTProtocol msg;

    public NetPacket(int connId, NTProtocol msg) {
        this.connId = connId;
        this.msg = msg;
    }
}
