namespace Vallalor.Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NetworkMsg")]
    public partial class NetworkMsg : global::ProtoBuf.IExtensible
    {
        public NetworkMsg() { }

        private int _version;
        /// <summary>
        /// IsRequired means version is always written, even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        private int _type = default(int);
        /// <summary>
        /// Fields with DefaultValue 0 are not written when 0 and read back as 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _stype = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stype
        {
            get { return _stype; }
            set { _stype = value; }
        }
        private int _dtype = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"dtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dtype
        {
            get { return _dtype; }
            set { _dtype = value; }
        }
        private int _cid = default(int);
        /// <summary>
        /// TwosComplement is a plain varint, so a negative value takes 10 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private byte[] _data = default(byte[]);
        /// <summary>
        /// A null data is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] data
        {
            get { return _data; }
            set { _data = value; }
        }
        private long _timestamp = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields this class does not know, so they survive a read and rewrite.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
