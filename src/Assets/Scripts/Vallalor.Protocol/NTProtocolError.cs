namespace Vallalor.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NTProtocolError")]
  public partial class NTProtocolError : global::ProtoBuf.IExtensible
  {
    public NTProtocolError() {}
    
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// The initializer matches the DefaultValue below, so an omitted message reads back as "".
    /// </summary>
    private string _message = "";
    /// <summary>
    /// Keep DefaultValue equal to the initializer, or omitted and default values stop
    /// round-tripping.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
