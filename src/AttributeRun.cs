namespace ZALRELIN.Device.iCloudService
{
  /// <summary>
  /// Uses field tags 1–3 and 5–13, leaving tag 4 unassigned, so a tag-4 field in incoming data
  /// binds to no property and lands in the extension object. The tag numbers are the wire identity
  /// of each member: changing one makes stored data read into the wrong property or into
  /// extensions.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttributeRun")]
  internal class AttributeRun : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor before reading fields,
    /// so every member absent from the input keeps its field initializer value.
    /// </summary>
    public AttributeRun() {}

    /// <summary>
    /// Each initializer in these classes matches the DefaultValue attribute on its property.
    /// protobuf-net omits a value equal to that default when writing, and on reading the absent
    /// field leaves the initializer in place, so the two must stay equal or an omitted value comes
    /// back changed. Example: length 0 writes nothing, while length 300 writes key byte 0x08
    /// followed by varint bytes 0xAC 0x02.
    /// </summary>
    private uint _length = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint length
    {
      get { return _length; }
      set { _length = value; }
    }
    /// <summary>
    /// Null means no nested message: a null reference writes nothing, and an input without tag 2
    /// reads back as null.
    /// </summary>
    private ParagraphStyle _paragraphStyle = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"paragraphStyle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParagraphStyle paragraphStyle
    {
      get { return _paragraphStyle; }
      set { _paragraphStyle = value; }
    }
    /// <summary>
    /// Nested Font at tag 3, written as a length-delimited sub-message when not null.
    /// </summary>
    private Font _font = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"font", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Font font
    {
      get { return _font; }
      set { _font = value; }
    }
    private uint _fontHints = default(uint);
    /// <summary>
    /// Tag 5 follows tag 3 directly because tag 4 is unassigned here. Written as an unsigned
    /// varint, so any value below 128 takes one byte after the key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fontHints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fontHints
    {
      get { return _fontHints; }
      set { _fontHints = value; }
    }
    /// <summary>
    /// underline and strikethrough are unsigned varints; 0 is their default, so a zero value and a
    /// missing field read back the same.
    /// </summary>
    private uint _underline = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"underline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint underline
    {
      get { return _underline; }
      set { _underline = value; }
    }
    private uint _strikethrough = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strikethrough", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint strikethrough
    {
      get { return _strikethrough; }
      set { _strikethrough = value; }
    }
    /// <summary>
    /// A signed int in TwosComplement form is written as the varint of its sign-extended 64-bit
    /// value: superscript 1 takes one byte, but -1 takes ten bytes (nine 0xFF then 0x01).
    /// </summary>
    private int _superscript = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"superscript", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int superscript
    {
      get { return _superscript; }
      set { _superscript = value; }
    }
    /// <summary>
    /// The empty string is the default and is not written; because the initializer is "", a run
    /// read without tag 9 returns an empty string rather than null.
    /// </summary>
    private string _link = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string link
    {
      get { return _link; }
      set { _link = value; }
    }
    /// <summary>
    /// Nested Color at tag 10; null writes nothing.
    /// </summary>
    private Color _color = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Color color
    {
      get { return _color; }
      set { _color = value; }
    }
    /// <summary>
    /// Written as the enum's numeric value in a varint. NaturalDirection (0) is the default and is
    /// omitted, so, for example, only a run with RightToLeft (2) carries tag 11, as bytes 0x58
    /// 0x02.
    /// </summary>
    private AttributeRun.WritingDirection _writingDirection = AttributeRun.WritingDirection.NaturalDirection;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"writingDirection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AttributeRun.WritingDirection.NaturalDirection)]
    public AttributeRun.WritingDirection writingDirection
    {
      get { return _writingDirection; }
      set { _writingDirection = value; }
    }
    /// <summary>
    /// Nested AttachmentInfo at tag 12; null writes nothing.
    /// </summary>
    private AttachmentInfo _attachmentInfo = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"attachmentInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AttachmentInfo attachmentInfo
    {
      get { return _attachmentInfo; }
      set { _attachmentInfo = value; }
    }
    /// <summary>
    /// The 64-bit unsigned value is a varint of up to ten bytes. Because 0 is the default, a zero
    /// timestamp cannot be told apart from a missing one after a round trip.
    /// </summary>
    private ulong _timestamp = default(ulong);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    /// <summary>
    /// Holds fields this class does not map. Extensible.GetExtensionObject creates it only when
    /// createIfMissing is true, so a message without unknown fields carries none. protobuf-net
    /// writes the stored fields back out on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Shared by AttributeRun and ParagraphStyle. The numeric values are what go on the wire, so
    /// renumbering a member changes how stored data is read.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"WritingDirection")]
    public enum WritingDirection
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NaturalDirection", Value=0)]
      NaturalDirection = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LeftToRight", Value=1)]
      LeftToRight = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RightToLeft", Value=2)]
      RightToLeft = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LeftToRightOverride", Value=3)]
      LeftToRightOverride = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RightToLeftOverride", Value=4)]
      RightToLeftOverride = 4
    }
  
  }

  /// <summary>
  /// Nested message for AttributeRun tag 3 with a name, a size and its own hint flags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Font")]
  internal class Font : global::ProtoBuf.IExtensible
  {
    public Font() {}
    
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// A float in FixedSize form always takes four bytes after the key byte 0x15, for example 12.0
    /// as well as 0.5.
    /// </summary>
    private float _pointSize = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pointSize", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float pointSize
    {
      get { return _pointSize; }
      set { _pointSize = value; }
    }
    /// <summary>
    /// Font.fontHints at tag 3 is a separate value from AttributeRun.fontHints at tag 5; nothing in
    /// these classes keeps the two in step.
    /// </summary>
    private uint _fontHints = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fontHints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fontHints
    {
      get { return _fontHints; }
      set { _fontHints = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ParagraphStyle")]
  internal class ParagraphStyle : global::ProtoBuf.IExtensible
  {
    public ParagraphStyle() {}
    
    private uint _style = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"style", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint style
    {
      get { return _style; }
      set { _style = value; }
    }
    /// <summary>
    /// Left (0) is the default and is not written; Center through Natural map to 1 through 4.
    /// </summary>
    private ParagraphStyle.Alignment _alignment = ParagraphStyle.Alignment.Left;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"alignment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ParagraphStyle.Alignment.Left)]
    public ParagraphStyle.Alignment alignment
    {
      get { return _alignment; }
      set { _alignment = value; }
    }
    private AttributeRun.WritingDirection _writingDirection = AttributeRun.WritingDirection.NaturalDirection;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"writingDirection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AttributeRun.WritingDirection.NaturalDirection)]
    public AttributeRun.WritingDirection writingDirection
    {
      get { return _writingDirection; }
      set { _writingDirection = value; }
    }
    /// <summary>
    /// indent is signed, so, as with superscript, a negative value takes ten varint bytes.
    /// </summary>
    private int _indent = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"indent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int indent
    {
      get { return _indent; }
      set { _indent = value; }
    }
    private Todo _todo = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"todo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Todo todo
    {
      get { return _todo; }
      set { _todo = value; }
    }
    private uint _paragraphHints = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"paragraphHints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint paragraphHints
    {
      get { return _paragraphHints; }
      set { _paragraphHints = value; }
    }
    /// <summary>
    /// 0 is the default, so a starting number of 0 and an absent field read back the same.
    /// </summary>
    private uint _startingListItemNumber = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"startingListItemNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint startingListItemNumber
    {
      get { return _startingListItemNumber; }
      set { _startingListItemNumber = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Alignment")]
    public enum Alignment
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Left", Value=0)]
      Left = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Center", Value=1)]
      Center = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Right", Value=2)]
      Right = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Justified", Value=3)]
      Justified = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Natural", Value=4)]
      Natural = 4
    }
  
  }

  /// <summary>
  /// Holds an identifier string and a type string. Both default to empty and are omitted when
  /// empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttachmentInfo")]
  internal class AttachmentInfo : global::ProtoBuf.IExtensible
  {
    public AttachmentInfo() {}
    
    private string _attachmentIdentifier = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attachmentIdentifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attachmentIdentifier
    {
      get { return _attachmentIdentifier; }
      set { _attachmentIdentifier = value; }
    }
    private string _typeUTI = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"typeUTI", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string typeUTI
    {
      get { return _typeUTI; }
      set { _typeUTI = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tags start at 2 and skip 9, so tag 1 or 9 in incoming data goes to the extension object rather
  /// than a property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Attachment")]
  internal class Attachment : global::ProtoBuf.IExtensible
  {
    public Attachment() {}
    
    private string _identifier = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string identifier
    {
      get { return _identifier; }
      set { _identifier = value; }
    }
    /// <summary>
    /// Length-delimited bytes; null is the default and writes nothing.
    /// </summary>
    private byte[] _mergeableData = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mergeableData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] mergeableData
    {
      get { return _mergeableData; }
      set { _mergeableData = value; }
    }
    /// <summary>
    /// Height is at tag 4 and width at tag 5, each a fixed four-byte float omitted when 0.
    /// </summary>
    private float _sizeHeight = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sizeHeight", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float sizeHeight
    {
      get { return _sizeHeight; }
      set { _sizeHeight = value; }
    }
    private float _sizeWidth = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sizeWidth", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float sizeWidth
    {
      get { return _sizeWidth; }
      set { _sizeWidth = value; }
    }
    private string _title = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private string _typeUTI = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"typeUTI", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string typeUTI
    {
      get { return _typeUTI; }
      set { _typeUTI = value; }
    }
    private string _urlString = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"urlString", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string urlString
    {
      get { return _urlString; }
      set { _urlString = value; }
    }
    /// <summary>
    /// Nested Location at tag 10 and Media at tag 11; null writes nothing for either.
    /// </summary>
    private Location _location = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Location location
    {
      get { return _location; }
      set { _location = value; }
    }
    private Media _media = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"media", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Media media
    {
      get { return _media; }
      set { _media = value; }
    }
    /// <summary>
    /// The list is created once and has no setter, so protobuf-net adds each decoded tag-12 entry
    /// to this same list, and callers change its contents rather than replacing it. Each
    /// PreviewImage is written as its own length-delimited tag-12 record in list order; an empty
    /// list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PreviewImage> _preview = new global::System.Collections.Generic.List<PreviewImage>();
    [global::ProtoBuf.ProtoMember(12, Name=@"preview", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PreviewImage> preview
    {
      get { return _preview; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two double coordinates and placemark bytes; both coordinates default to 0, so a point at 0,0
  /// reads back the same as one whose coordinates were never written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Location")]
  internal class Location : global::ProtoBuf.IExtensible
  {
    public Location() {}
    
    private double _latitude = default(double);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double latitude
    {
      get { return _latitude; }
      set { _latitude = value; }
    }
    private double _longitude = default(double);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double longitude
    {
      get { return _longitude; }
      set { _longitude = value; }
    }
    private byte[] _placemark = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"placemark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] placemark
    {
      get { return _placemark; }
      set { _placemark = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds identifier, extension and file-name strings plus raw bytes at tag 3; empty strings and
  /// null bytes are omitted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Media")]
  internal class Media : global::ProtoBuf.IExtensible
  {
    public Media() {}
    
    private string _identifier = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string identifier
    {
      get { return _identifier; }
      set { _identifier = value; }
    }
    private string _filenameExtension = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"filenameExtension", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string filenameExtension
    {
      get { return _filenameExtension; }
      set { _filenameExtension = value; }
    }
    private byte[] _data = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] data
    {
      get { return _data; }
      set { _data = value; }
    }
    private string _filename = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string filename
    {
      get { return _filename; }
      set { _filename = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry of Attachment.preview. scale is a fixed four-byte float; scaleWhenDrawing is a bool
  /// written as varint 1 when true and omitted when false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PreviewImage")]
  internal class PreviewImage : global::ProtoBuf.IExtensible
  {
    public PreviewImage() {}
    
    private float _scale = default(float);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scale", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float scale
    {
      get { return _scale; }
      set { _scale = value; }
    }
    private bool _scaleWhenDrawing = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"scaleWhenDrawing", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool scaleWhenDrawing
    {
      get { return _scaleWhenDrawing; }
      set { _scaleWhenDrawing = value; }
    }
    private byte[] _data = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] data
    {
      get { return _data; }
      set { _data = value; }
    }
    private byte[] _metadata = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"metadata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] metadata
    {
      get { return _metadata; }
      set { _metadata = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Todo")]
  internal class Todo : global::ProtoBuf.IExtensible
  {
    public Todo() {}
    
    private byte[] _todoUUID = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"todoUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] todoUUID
    {
      get { return _todoUUID; }
      set { _todoUUID = value; }
    }
    private bool _done = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"done", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool done
    {
      get { return _done; }
      set { _done = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four float components, each four fixed bytes when nonzero. Every component defaults to 0,
  /// alpha included, so input without tag 4 reads back with alpha 0. Example: red 1, green 0, blue
  /// 0, alpha 1 writes only tags 1 and 4, as key bytes 0x0D and 0x25 each with four bytes, ten
  /// bytes in all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Color")]
  internal class Color : global::ProtoBuf.IExtensible
  {
    public Color() {}
    
    private float _red = default(float);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"red", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float red
    {
      get { return _red; }
      set { _red = value; }
    }
    private float _green = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"green", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float green
    {
      get { return _green; }
      set { _green = value; }
    }
    private float _blue = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"blue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float blue
    {
      get { return _blue; }
      set { _blue = value; }
    }
    private float _alpha = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"alpha", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float alpha
    {
      get { return _alpha; }
      set { _alpha = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
