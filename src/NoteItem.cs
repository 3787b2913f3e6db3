/*
 * Wraps one note inside a NoteFolder, built either with a fresh id from the folder's Owner, from a
 * NoteEntityRecord, from a BaseNoteRecord, or with a record name. Every constructor gives the item
 * its own NoteAttachmentList.
 */
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.iCloudService
{
  internal class NoteItem : BaseNoteItem<BaseNoteRecord>, INoteItem
  {
    private NoteFolder owner;
    private NoteAttachmentList attachments;

    /// <summary>
    /// Draws a new id from owner.Owner.IncId, so each item built this way consumes one id.
    /// </summary>
    public NoteItem(NoteFolder owner)
    {
      this.owner = owner;
      Record.id = owner.Owner.IncId();
      attachments = new NoteAttachmentList(this);
    }

    /// <summary>
    /// Copies the record's Id instead of drawing a new one.
    /// </summary>
    internal NoteItem(NoteFolder owner, NoteEntityRecord record)
    {
      this.owner = owner;
      Id = record.Id;
      Title = record.Title;
      Author = record.Author;
      Content = record.Content;
      AddedTime = record.CreateTime;
      ModifiedTime = record.ModifiedTime;
      attachments = new NoteAttachmentList(this);
    }

    internal NoteItem(NoteFolder owner, BaseNoteRecord record) : base(record)
    {
      this.owner = owner;
      attachments = new NoteAttachmentList(this);
    }

    /// <summary>
    /// Chains to the owner-only constructor, so it also draws a new id before RecordName is set.
    /// </summary>
    internal NoteItem(NoteFolder owner, string recordName) : this(owner)
    {
      RecordName = recordName;
    }

    public string RecordName { get; private set; }

    /// <summary>
    /// A source that is not an INoteItem is ignored without error; Id, RecordName and attachments
    /// are never copied.
    /// </summary>
    public void Assign(object src)
    {
      INoteItem note=src as INoteItem;

      if (note != null)
      {
        Title = note.Title;
        Content = note.Content;
        Author = note.Author;
        Summary = note.Summary;
        AddedTime = note.AddedTime;
        ModifiedTime = note.ModifiedTime;
      }
    }

    public int FolderId { get { return owner.Id; } }
    public NoteFolder Owner { get { return owner; } }
    INoteAttachmentList INoteItem.Attachments { get { return Attachments; } }
    public NoteAttachmentList Attachments { get { return attachments; } }
  }
}
