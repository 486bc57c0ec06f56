namespace Vallalor.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchEventNtf")]
  public partial class MatchEventNtf : global::ProtoBuf.IExtensible
  {
    public MatchEventNtf() {}
    
    private NTCommon _common;
    /// <summary>
    /// Required, so common is written on every message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"common", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NTCommon common
    {
      get { return _common; }
      set { _common = value; }
    }
    private int _eventId;
    /// <summary>
    /// TwosComplement varint: 5 takes 1 byte, but any negative value takes 10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int eventId
    {
      get { return _eventId; }
      set { _eventId = value; }
    }
    private int _param1 = default(int);
    /// <summary>
    /// Optional with default 0: a zero is not written and an absent field reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int param1
    {
      get { return _param1; }
      set { _param1 = value; }
    }
    private int _param2 = default(int);
    /// <summary>
    /// A sent 0 and an omitted param2 cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int param2
    {
      get { return _param2; }
      set { _param2 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
