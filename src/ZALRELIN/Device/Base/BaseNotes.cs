using System;

namespace ZALRELIN.Device.Base
{
	public class BaseNoteRecord : DataRecord
	{
		public int id;
		public string title;
		public string author;
		public string content;
		public string summary;
		public string mimeType;
		public DateTime addedTime;
		public DateTime modifiedTime;
	}

	public class BaseNoteItem<TRecord> : DataItem<TRecord> where TRecord : BaseNoteRecord, new()
	{
		public BaseNoteItem ()
		{
		}

		public BaseNoteItem (TRecord record)
			: base (record)
		{
		}

		public int Id {
			get { return Record.id; }
			set { Record.id = value; }
		}

		public string Title {
			get { return Record.title; }
			set { Record.title = value; }
		}

		public string Author {
			get { return Record.author; }
			set { Record.author = value; }
		}

		public string Content {
			get { return Record.content; }
			set { Record.content = value; }
		}

		public string Summary {
			get { return Record.summary; }
			set { Record.summary = value; }
		}

		public string MimeType {
			get { return Record.mimeType; }
			set { Record.mimeType = value; }
		}

		public DateTime AddedTime {
			get { return Record.addedTime; }
			set { Record.addedTime = value; }
		}

		public DateTime ModifiedTime {
			get { return Record.modifiedTime; }
			set { Record.modifiedTime = value; }
		}
	}

	public class BaseIOSNoteFolderRecord : DataRecord
	{
		public int id;
		public int parentId;
		public string title;
		public MediaFolderCategory category;
		public MediaFolderKind kind;
	}

	public class BaseNoteFolder<TRecord> : DataItem<TRecord> where TRecord : BaseIOSNoteFolderRecord, new()
	{
		protected INoteItemList items;

		public BaseNoteFolder ()
		{
		}

		public BaseNoteFolder (TRecord record)
			: base (record)
		{
		}

		public int Id {
			get { return Record.id; }
			set { Record.id = value; }
		}

		public int ParentId {
			get { return Record.parentId; }
			set { Record.parentId = value; }
		}

		public string Title {
			get { return Record.title; }
			set { Record.title = value; }
		}

		public MediaFolderCategory Category {
			get { return Record.category; }
		}

		public MediaFolderKind Kind {
			get { return Record.kind; }
			set { Record.kind = value; }
		}
	}

	public class BaseIOSNoteAttachmentRecord : DataRecord
	{
		public int id;
		public string uid;
		public string folder;
		public string fileName;
		public string path;
	}

	public class BaseIOSNoteAttachment<TRecord> : DataItem<TRecord> where TRecord : BaseIOSNoteAttachmentRecord, new()
	{
		public BaseIOSNoteAttachment (string fileName)
		{
			Record.fileName = fileName;
		}

		public BaseIOSNoteAttachment (TRecord record)
			: base (record)
		{
		}

		public int Id {
			get { return Record.id; }
		}

		public string FileName {
			get { return Record.fileName; }
		}

		public string Path {
			get { return Record.path; }
			set { Record.path = value; }
		}
	}
}
