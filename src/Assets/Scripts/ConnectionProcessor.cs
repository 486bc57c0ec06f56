/// <summary>
/// Subclasses get decoded NTProtocol messages one at a time through Process.
/// </summary>
public abstract class ConnectionProcessor
{
	public abstract void Start();
	public abstract void Stop();
	public abstract void Process(Vallalor.Protocol.NTProtocol m);
	public abstract void OnConnectionReady();
}
