namespace Vallalor.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthReq")]
  public partial class AuthReq : global::ProtoBuf.IExtensible
  {
    public AuthReq() {}
    
    private int _id;
    /// <summary>
    /// Field numbers, not names, identify fields on the wire, so renumbering breaks peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _token;
    /// <summary>
    /// Required fields are always written, even when they hold the default value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string token
    {
      get { return _token; }
      set { _token = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps unknown fields so they survive a read-then-write round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
