/*
 * Declares protobuf-net message classes for a nested binary document. Document holds a format
 * number and a Version, whose data field is the String message declared here, not System.String;
 * String carries text plus lists of Substring entries, a VectorTimestamp, attribute runs and
 * attachments. Substring and Selection.Range refer to positions through CharID pairs of replica id
 * and clock. Each class keeps an extension store, so fields read from input that no member
 * declares survive a read and write. Selection is not referenced by the other classes here.
 */
using System;
using System.Collections.Generic;

namespace ZALRELIN.Device.iCloudService
{
    /// <summary>
    /// Tag 1 is a varint number and tag 2 a nested Version; both are optional and stay 0 or null
    /// when absent from the input.
    /// </summary>
    [Serializable(), global::ProtoBuf.ProtoContract(Name = @"Document")]
    class Document : global::ProtoBuf.IExtensible
    {

        private uint _serializationVersion = default(uint);
        /// <summary>
        /// TwosComplement writes the uint as a plain varint. With IsRequired false and a
        /// DefaultValue of 0, protobuf-net omits the field when it is 0, so an explicit 0 and an
        /// absent field read back the same; every optional scalar in this file follows this rule.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"serializationVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint serializationVersion
        {
            get { return _serializationVersion; }
            set { _serializationVersion = value; }
        }
        private Version _version = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Version version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Holds fields whose tags no member declares; Extensible.GetExtensionObject creates it
        /// lazily when asked with createIfMissing true, and its contents are written back on
        /// serialization. Every class below repeats this pattern.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three optional fields: two varint uints and, under tag 3, a nested String message.
    /// </summary>
    [Serializable(), global::ProtoBuf.ProtoContract(Name = @"Version")]
    class Version : global::ProtoBuf.IExtensible
    {

        private uint _serializationVersion = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"serializationVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint serializationVersion
        {
            get { return _serializationVersion; }
            set { _serializationVersion = value; }
        }
        private uint _minimumSupportedVersion = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"minimumSupportedVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint minimumSupportedVersion
        {
            get { return _minimumSupportedVersion; }
            set { _minimumSupportedVersion = value; }
        }
        /// <summary>
        /// Inside this namespace the name String resolves to the String message class below rather
        /// than System.String, because the enclosing namespace is searched before using directives;
        /// data is therefore a nested message, not text.
        /// </summary>
        private String _data = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public String data
        {
            get { return _data; }
            set { _data = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The text member uses the lowercase string keyword, which always means System.String. No
    /// member takes tag 1, so a tag-1 field in the input is kept only in the extension store.
    /// </summary>
    [Serializable(), global::ProtoBuf.ProtoContract(Name = @"String")]
    class String : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Starts as the empty string, matching the DefaultValue below, so empty text is not
        /// written and a missing field reads as empty rather than null.
        /// </summary>
        private string _string = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"string", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string @string
        {
            get { return _string; }
            set { _string = value; }
        }
        /// <summary>
        /// Repeated fields are read-only lists created with the object; protobuf-net appends
        /// decoded items to them in wire order, so they are never null and cannot be replaced, only
        /// filled.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Substring> _substring = new global::System.Collections.Generic.List<Substring>();
        [global::ProtoBuf.ProtoMember(3, Name = @"substring", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Substring> substring
        {
            get { return _substring; }
        }

        /// <summary>
        /// Optional nested message under tag 4, null when absent.
        /// </summary>
        private VectorTimestamp _timestamp = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VectorTimestamp timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private readonly global::System.Collections.Generic.List<AttributeRun> _attributeRun = new global::System.Collections.Generic.List<AttributeRun>();
        [global::ProtoBuf.ProtoMember(5, Name = @"attributeRun", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AttributeRun> attributeRun
        {
            get { return _attributeRun; }
        }

        private readonly global::System.Collections.Generic.List<Attachment> _attachment = new global::System.Collections.Generic.List<Attachment>();
        [global::ProtoBuf.ProtoMember(6, Name = @"attachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Attachment> attachment
        {
            get { return _attachment; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A list of Clock entries, each pairing replica UUID bytes with a list of ReplicaClock counter
    /// pairs.
    /// </summary>
    [Serializable(), global::ProtoBuf.ProtoContract(Name = @"VectorTimestamp")]
    class VectorTimestamp : global::ProtoBuf.IExtensible
    {

        private readonly global::System.Collections.Generic.List<VectorTimestamp.Clock> _clock = new global::System.Collections.Generic.List<VectorTimestamp.Clock>();
        [global::ProtoBuf.ProtoMember(1, Name = @"clock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<VectorTimestamp.Clock> clock
        {
            get { return _clock; }
        }


        [Serializable(), global::ProtoBuf.ProtoContract(Name = @"Clock")]
        public class Clock : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// Kept as raw bytes without parsing; null when absent.
            /// </summary>
            private byte[] _replicaUUID = null;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"replicaUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public byte[] replicaUUID
            {
                get { return _replicaUUID; }
                set { _replicaUUID = value; }
            }
            /// <summary>
            /// Filled in wire order, so several counter pairs for one replica keep their order.
            /// </summary>
            private readonly global::System.Collections.Generic.List<VectorTimestamp.Clock.ReplicaClock> _replicaClock = new global::System.Collections.Generic.List<VectorTimestamp.Clock.ReplicaClock>();
            [global::ProtoBuf.ProtoMember(2, Name = @"replicaClock", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<VectorTimestamp.Clock.ReplicaClock> replicaClock
            {
                get { return _replicaClock; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
            [Serializable(), global::ProtoBuf.ProtoContract(Name = @"ReplicaClock")]
            public class ReplicaClock : global::ProtoBuf.IExtensible
            {

                /// <summary>
                /// Both counters are varint uints defaulting to 0, so a zero counter is not
                /// written.
                /// </summary>
                private uint _clock = default(uint);
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"clock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(uint))]
                public uint clock
                {
                    get { return _clock; }
                    set { _clock = value; }
                }
                private uint _subclock = default(uint);
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"subclock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(uint))]
                public uint subclock
                {
                    get { return _subclock; }
                    set { _subclock = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A pair of varint uints that Substring uses for its charID and timestamp and Selection.Range
    /// for its two ends.
    /// </summary>
    [Serializable(), global::ProtoBuf.ProtoContract(Name = @"CharID")]
    class CharID : global::ProtoBuf.IExtensible
    {

        private uint _replicaID = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"replicaID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint replicaID
        {
            get { return _replicaID; }
            set { _replicaID = value; }
        }
        private uint _clock = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"clock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint clock
        {
            get { return _clock; }
            set { _clock = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable(), global::ProtoBuf.ProtoContract(Name = @"Substring")]
    class Substring : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Null when absent; tag 1.
        /// </summary>
        private CharID _charID = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"charID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CharID charID
        {
            get { return _charID; }
            set { _charID = value; }
        }
        /// <summary>
        /// A uint varint; 0 is not written and reads back as 0.
        /// </summary>
        private uint _length = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint length
        {
            get { return _length; }
            set { _length = value; }
        }
        private CharID _timestamp = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CharID timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        /// <summary>
        /// Defaults to false, so only true is written.
        /// </summary>
        private bool _tombstone = default(bool);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"tombstone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool tombstone
        {
            get { return _tombstone; }
            set { _tombstone = value; }
        }
        /// <summary>
        /// Repeated varint uints under tag 5; without IsPacked each element is written as its own
        /// tagged varint.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _child = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(5, Name = @"child", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> child
        {
            get { return _child; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable(), global::ProtoBuf.ProtoContract(Name = @"Selection")]
    class Selection : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each entry is a separate byte array, kept in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _replicaUUID = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(1, Name = @"replicaUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> replicaUUID
        {
            get { return _replicaUUID; }
        }

        private readonly global::System.Collections.Generic.List<Selection.Range> _range = new global::System.Collections.Generic.List<Selection.Range>();
        [global::ProtoBuf.ProtoMember(2, Name = @"range", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Selection.Range> range
        {
            get { return _range; }
        }

        /// <summary>
        /// Defaults to Backward, wire value 0, so Backward is never written and an absent field
        /// reads as Backward.
        /// </summary>
        private Affinity _affinity = Affinity.Backward;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"affinity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Affinity.Backward)]
        public Affinity affinity
        {
            get { return _affinity; }
            set { _affinity = value; }
        }
        /// <summary>
        /// Two optional CharID ends, either of which is null when absent from the input.
        /// </summary>
        [Serializable(), global::ProtoBuf.ProtoContract(Name = @"Range")]
        public class Range : global::ProtoBuf.IExtensible
        {

            private CharID _fromChar = null;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fromChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public CharID fromChar
            {
                get { return _fromChar; }
                set { _fromChar = value; }
            }
            private CharID _toChar = null;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"toChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public CharID toChar
            {
                get { return _toChar; }
                set { _toChar = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::ProtoBuf.ProtoContract(Name = @"Affinity")]
        public enum Affinity
        {

            /// <summary>
            /// ProtoEnum pins the wire names and values, so the C# members can be renamed or
            /// reordered without changing the wire format as long as the Value numbers stay.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"Backward", Value = 0)]
            Backward = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"Forward", Value = 1)]
            Forward = 1
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
