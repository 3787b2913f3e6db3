using System;
using System.Drawing;

namespace ZALRELIN.Device.Base.Photos
{
	public class IOSPhotoRecord : DataRecord
	{
		public int id;
		public string uid;
		public string title;
		public string syntitle;
		public string filename;
		public string originalfilename;
		public string extension;
		public string path;
		public long filesize;
		public double addeddbTime;
		/// <summary>
		/// Seconds since 2001-01-01 UTC.
		/// </summary>
		public double datecreated;
		public double datemodified;
		public double latitude;
		public double longitude;
		public int thumbnailindex;
		public PhotoOrientation orientation;
		public StoreMedium storeMedium;
		public MediaType mediaType;
		public string mimetype;
		public MediaAttributes attrs;
		public Size resolution;
		public double duration;
		public IOSPhotoStates state;
		public string LivePhotoName;
		public string LivePhotoPath;

		public void Create (int id, string uid, string path, MediaType mediaType, DateTime createTime, DateTime modifiedTime)
		{
			this.id = id;
			this.uid = uid;
			this.path = path;
			this.filename = UnixPath.GetFileName (path);
			this.title = this.filename;
			this.extension = System.IO.Path.GetExtension (this.filename).TrimStart ('.');
			this.mediaType = mediaType;
			this.datecreated = DateTimeUtils.ToEpoch2001 (createTime);
			this.datemodified = DateTimeUtils.ToEpoch2001 (modifiedTime);
		}
	}

	public class IOSPhotoFolderRecord : DataRecord
	{
		public int id;
		public string uid;
		public string title;
		public string keyPhotoId;
		public MediaFolderCategory category;
		public MediaFolderKind kind;
		public AlbumType albumType;

		public IOSPhotoFolderRecord ()
		{
		}

		public IOSPhotoFolderRecord (int id, string uid, string title, MediaFolderCategory category, AlbumType albumType)
		{
			this.id = id;
			this.uid = uid;
			this.title = title;
			this.category = category;
			this.albumType = albumType;
		}
	}

	public interface IBaseIOSPhotoFolder
	{
	}
}
