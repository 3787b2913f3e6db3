using System;
using System.Collections.Generic;

namespace ZALRELIN.Device.iCloudService
{
    /// <summary>
    /// The top of a cloud note document. The ProtoMember numbers and names are the wire contract:
    /// renumbering a field breaks reading data that was already stored. The extension object keeps
    /// any unknown fields so they survive a round trip.
    /// </summary>
    [Serializable(), global::Google.ProtoBuf.ProtoContract(Name = @"Document")]
    class Document : global::Google.ProtoBuf.IExtensible
    {

        private uint _serializationVersion = default(uint);
        /// <summary>
        /// TwosComplement writes the value as a plain varint. With DefaultValue 0, protobuf-net
        /// leaves the field out when its value is 0.
        /// </summary>
        [global::Google.ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"serializationVersion", DataFormat = global::Google.ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint serializationVersion
        {
            get { return _serializationVersion; }
            set { _serializationVersion = value; }
        }
        private Version _version = null;
        [global::Google.ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Version version
        {
            get { return _version; }
            set { _version = value; }
        }
        private global::Google.ProtoBuf.IExtension extensionObject;
        global::Google.ProtoBuf.IExtension global::Google.ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::Google.ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable(), global::Google.ProtoBuf.ProtoContract(Name = @"Version")]
    class Version : global::Google.ProtoBuf.IExtensible
    {

        private uint _serializationVersion = default(uint);
        [global::Google.ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"serializationVersion", DataFormat = global::Google.ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint serializationVersion
        {
            get { return _serializationVersion; }
            set { _serializationVersion = value; }
        }
        private uint _minimumSupportedVersion = default(uint);
        [global::Google.ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"minimumSupportedVersion", DataFormat = global::Google.ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint minimumSupportedVersion
        {
            get { return _minimumSupportedVersion; }
            set { _minimumSupportedVersion = value; }
        }
        /// <summary>
        /// This type is the String message class declared below, not System.String, because the
        /// class name hides the system type inside this namespace.
        /// </summary>
        private String _data = null;
        [global::Google.ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"data", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public String data
        {
            get { return _data; }
            set { _data = value; }
        }
        private global::Google.ProtoBuf.IExtension extensionObject;
        global::Google.ProtoBuf.IExtension global::Google.ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::Google.ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The note text and its layout. Field number 1 is not used here. The Substring entries,
    /// attribute runs and attachments describe the text held in field 2.
    /// </summary>
    [Serializable(), global::Google.ProtoBuf.ProtoContract(Name = @"String")]
    class String : global::Google.ProtoBuf.IExtensible
    {

        private string _string = @"";
        [global::Google.ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"string", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string @string
        {
            get { return _string; }
            set { _string = value; }
        }
        /// <summary>
        /// The repeated fields are read-only lists created eagerly. protobuf-net appends to them
        /// when reading, so they are never null even when the field is missing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Substring> _substring = new global::System.Collections.Generic.List<Substring>();
        [global::Google.ProtoBuf.ProtoMember(3, Name = @"substring", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Substring> substring
        {
            get { return _substring; }
        }

        private VectorTimestamp _timestamp = null;
        [global::Google.ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"timestamp", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VectorTimestamp timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private readonly global::System.Collections.Generic.List<AttributeRun> _attributeRun = new global::System.Collections.Generic.List<AttributeRun>();
        [global::Google.ProtoBuf.ProtoMember(5, Name = @"attributeRun", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AttributeRun> attributeRun
        {
            get { return _attributeRun; }
        }

        private readonly global::System.Collections.Generic.List<Attachment> _attachment = new global::System.Collections.Generic.List<Attachment>();
        [global::Google.ProtoBuf.ProtoMember(6, Name = @"attachment", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Attachment> attachment
        {
            get { return _attachment; }
        }

        private global::Google.ProtoBuf.IExtension extensionObject;
        global::Google.ProtoBuf.IExtension global::Google.ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::Google.ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A set of clocks, one for each replica. Each clock holds a replica UUID and its counters.
    /// </summary>
    [Serializable(), global::Google.ProtoBuf.ProtoContract(Name = @"VectorTimestamp")]
    class VectorTimestamp : global::Google.ProtoBuf.IExtensible
    {

        private readonly global::System.Collections.Generic.List<VectorTimestamp.Clock> _clock = new global::System.Collections.Generic.List<VectorTimestamp.Clock>();
        [global::Google.ProtoBuf.ProtoMember(1, Name = @"clock", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<VectorTimestamp.Clock> clock
        {
            get { return _clock; }
        }


        [Serializable(), global::Google.ProtoBuf.ProtoContract(Name = @"Clock")]
        public class Clock : global::Google.ProtoBuf.IExtensible
        {

            /// <summary>
            /// The replica id is stored as raw bytes and is passed through without being read as
            /// text.
            /// </summary>
            private byte[] _replicaUUID = null;
            [global::Google.ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"replicaUUID", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public byte[] replicaUUID
            {
                get { return _replicaUUID; }
                set { _replicaUUID = value; }
            }
            private readonly global::System.Collections.Generic.List<VectorTimestamp.Clock.ReplicaClock> _replicaClock = new global::System.Collections.Generic.List<VectorTimestamp.Clock.ReplicaClock>();
            [global::Google.ProtoBuf.ProtoMember(2, Name = @"replicaClock", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<VectorTimestamp.Clock.ReplicaClock> replicaClock
            {
                get { return _replicaClock; }
            }

            private global::Google.ProtoBuf.IExtension extensionObject;
            global::Google.ProtoBuf.IExtension global::Google.ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::Google.ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
            [Serializable(), global::Google.ProtoBuf.ProtoContract(Name = @"ReplicaClock")]
            public class ReplicaClock : global::Google.ProtoBuf.IExtensible
            {

                private uint _clock = default(uint);
                [global::Google.ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"clock", DataFormat = global::Google.ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(uint))]
                public uint clock
                {
                    get { return _clock; }
                    set { _clock = value; }
                }
                private uint _subclock = default(uint);
                [global::Google.ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"subclock", DataFormat = global::Google.ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(uint))]
                public uint subclock
                {
                    get { return _subclock; }
                    set { _subclock = value; }
                }
                private global::Google.ProtoBuf.IExtension extensionObject;
                global::Google.ProtoBuf.IExtension global::Google.ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::Google.ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        private global::Google.ProtoBuf.IExtension extensionObject;
        global::Google.ProtoBuf.IExtension global::Google.ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::Google.ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Names a character by the replica that made it and that replica's clock value. Substrings and
    /// selection ranges point to text positions through these pairs.
    /// </summary>
    [Serializable(), global::Google.ProtoBuf.ProtoContract(Name = @"CharID")]
    class CharID : global::Google.ProtoBuf.IExtensible
    {

        private uint _replicaID = default(uint);
        [global::Google.ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"replicaID", DataFormat = global::Google.ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint replicaID
        {
            get { return _replicaID; }
            set { _replicaID = value; }
        }
        private uint _clock = default(uint);
        [global::Google.ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"clock", DataFormat = global::Google.ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint clock
        {
            get { return _clock; }
            set { _clock = value; }
        }
        private global::Google.ProtoBuf.IExtension extensionObject;
        global::Google.ProtoBuf.IExtension global::Google.ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::Google.ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable(), global::Google.ProtoBuf.ProtoContract(Name = @"Substring")]
    class Substring : global::Google.ProtoBuf.IExtensible
    {

        private CharID _charID = null;
        [global::Google.ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"charID", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CharID charID
        {
            get { return _charID; }
            set { _charID = value; }
        }
        private uint _length = default(uint);
        [global::Google.ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"length", DataFormat = global::Google.ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint length
        {
            get { return _length; }
            set { _length = value; }
        }
        private CharID _timestamp = null;
        [global::Google.ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"timestamp", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CharID timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        /// <summary>
        /// A tombstoned substring stays in the list with its CharID, so that references to it still
        /// resolve. It is marked rather than removed.
        /// </summary>
        private bool _tombstone = default(bool);
        [global::Google.ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"tombstone", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool tombstone
        {
            get { return _tombstone; }
            set { _tombstone = value; }
        }
        /// <summary>
        /// The children are indexes into the same String's substring list. Their order is kept
        /// exactly as it appears on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _child = new global::System.Collections.Generic.List<uint>();
        [global::Google.ProtoBuf.ProtoMember(5, Name = @"child", DataFormat = global::Google.ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> child
        {
            get { return _child; }
        }

        private global::Google.ProtoBuf.IExtension extensionObject;
        global::Google.ProtoBuf.IExtension global::Google.ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::Google.ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable(), global::Google.ProtoBuf.ProtoContract(Name = @"Selection")]
    class Selection : global::Google.ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<byte[]> _replicaUUID = new global::System.Collections.Generic.List<byte[]>();
        [global::Google.ProtoBuf.ProtoMember(1, Name = @"replicaUUID", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> replicaUUID
        {
            get { return _replicaUUID; }
        }

        private readonly global::System.Collections.Generic.List<Selection.Range> _range = new global::System.Collections.Generic.List<Selection.Range>();
        [global::Google.ProtoBuf.ProtoMember(2, Name = @"range", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Selection.Range> range
        {
            get { return _range; }
        }

        /// <summary>
        /// Backward is both the initial value and the DefaultValue. An unset affinity is therefore
        /// never written and reads back as Backward.
        /// </summary>
        private Affinity _affinity = Affinity.Backward;
        [global::Google.ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"affinity", DataFormat = global::Google.ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Affinity.Backward)]
        public Affinity affinity
        {
            get { return _affinity; }
            set { _affinity = value; }
        }
        [Serializable(), global::Google.ProtoBuf.ProtoContract(Name = @"Range")]
        public class Range : global::Google.ProtoBuf.IExtensible
        {

            private CharID _fromChar = null;
            [global::Google.ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fromChar", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public CharID fromChar
            {
                get { return _fromChar; }
                set { _fromChar = value; }
            }
            private CharID _toChar = null;
            [global::Google.ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"toChar", DataFormat = global::Google.ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public CharID toChar
            {
                get { return _toChar; }
                set { _toChar = value; }
            }
            private global::Google.ProtoBuf.IExtension extensionObject;
            global::Google.ProtoBuf.IExtension global::Google.ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::Google.ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::Google.ProtoBuf.ProtoContract(Name = @"Affinity")]
        public enum Affinity
        {

            /// <summary>
            /// The enum numbers are part of the wire format and must match the stored values.
            /// </summary>
            [global::Google.ProtoBuf.ProtoEnum(Name = @"Backward", Value = 0)]
            Backward = 0,
            [global::Google.ProtoBuf.ProtoEnum(Name = @"Forward", Value = 1)]
            Forward = 1
        }

        private global::Google.ProtoBuf.IExtension extensionObject;
        global::Google.ProtoBuf.IExtension global::Google.ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::Google.ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
