namespace Vallalor.Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchRandomReq")]
  public partial class MatchRandomReq : global::ProtoBuf.IExtensible
  {
    public MatchRandomReq() {}
    
    private NTCommon _common;
    /// <summary>
    /// Required, so common is written on every request.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"common", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NTCommon common
    {
      get { return _common; }
      set { _common = value; }
    }
    private int _userID;
    /// <summary>
    /// Required, so userID is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userID
    {
      get { return _userID; }
      set { _userID = value; }
    }
    private int _mode = default(int);
    /// <summary>
    /// Optional: mode 0 is not written, and a missing mode reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mode
    {
      get { return _mode; }
      set { _mode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
