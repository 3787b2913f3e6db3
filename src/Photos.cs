/*
 * Models a photo library as folders of photo and video items backed by IOSPhotoRecord data.
 * PhotoFolderList supplies a camera folder and a library folder on demand, creating each the first
 * time it is asked for, with fixed ids 1 and 0. Every PhotoFolder owns a PhotoList and watches its
 * changes, so adding or removing items marks an unchanged folder as modified. A commit in any
 * PhotoList increments the version of the manager's folder list. Photo wraps one record and
 * exposes its fields as properties, derives dates, state flags and edited-image paths from it, and
 * reads content through the device FileManager of its folder's PhotoManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using ZALRELIN.Device;
using ZALRELIN.Device.Base.Photos;

namespace ZALRELIN.Device.iCloudService
{
    class PhotoFolderList : DataItemList<PhotoFolder, IPhotoFolder>, IPhotoFolderList
    {
        private PhotoManager owner;

        internal PhotoFolderList(PhotoManager owner)
        {
            this.owner = owner;
        }

        #region IMediaFolderList 成员

        /// <summary>
        /// path and category are not used. Every call returns the single library folder and creates
        /// it on first use, so repeated calls never add more folders.
        /// </summary>
        public IPhotoFolder Add(string path, MediaFolderCategory category)
        {
            return this.LibraryFolder;
        }

        /// <summary>
        /// Searched on every read. When no Camera folder exists, one is created with IntId 1, a new
        /// UID from the manager and a localized title. It is put in with ListAdd and its changes
        /// are accepted at once, so later reads return that same object.
        /// </summary>
        public PhotoFolder CameraFolder
        {
            get
            {
                foreach (PhotoFolder entry in this)
                {
                    if (entry.Category == MediaFolderCategory.Camera)
                        return entry;
                }

                PhotoFolder folder = new PhotoFolder(this.owner, 1, this.owner.CreateNewPhotoUID(),
                    WUL.Localization.ML.GetText("INF_Camera", "Camera"), MediaFolderCategory.Camera);
                this.ListAdd(folder);
                folder.AcceptChanges();

                return folder;
            }
        }

        IPhotoFolder IPhotoFolderList.CameraFolder
        {
            get
            {
                return CameraFolder;
            }
        }

        /// <summary>
        /// Works like CameraFolder, but looks for the Library category and creates the folder with
        /// IntId 0 and the "All Photos" title.
        /// </summary>
        public PhotoFolder LibraryFolder
        {
            get
            {
                foreach (PhotoFolder entry in this)
                {
                    if (entry.Category == MediaFolderCategory.Library)
                        return entry;
                }

                PhotoFolder folder = new PhotoFolder(this.owner, 0, this.owner.CreateNewPhotoUID(),
                    WUL.Localization.ML.GetText("INF_AllPhotos", "All Photos"), MediaFolderCategory.Library);
                this.ListAdd(folder);
                folder.AcceptChanges();

                return folder;
            }
        }

        #endregion

        /// <summary>
        /// The comparison ignores case and uses Path, which is the folder Title. For example,
        /// "camera" finds a folder titled "Camera". Returns null when nothing matches.
        /// </summary>
        public PhotoFolder Find(string path)
        {
            foreach (PhotoFolder folder in this)
            {
                if (string.Compare(folder.Path, path, true) == 0)
                    return folder;
            }

            return null;
        }

        IPhotoFolder IPhotoFolderList.Find(string path)
        {
            return this.Find(path);
        }
    }

    class PhotoFolder : DataItem<IOSPhotoFolderRecord>, IPhotoFolder, IBaseIOSPhotoFolder
    {
        private PhotoManager owner;
        private PhotoList photos;

        /// <summary>
        /// Starts as NONE, and in this class only ResetNewAdded changes it, by clearing NRECENT.
        /// </summary>
        private MediaAttributes attrs = MediaAttributes.NONE;

        /// <summary>
        /// Builds a folder that is not backed by stored data, always with AlbumType.Normal. Both
        /// constructors subscribe to their own PhotoList so that membership changes reach this
        /// folder's state.
        /// </summary>
        internal PhotoFolder(PhotoManager owner, int id, string uid, string title, MediaFolderCategory category)
        {
            this.owner = owner;
            this.photos = new PhotoList(this);
            this.photos.ItemChanged += new DataItemChangeEventHandler(photos_ItemChanged);

            this.Record = new IOSPhotoFolderRecord(id, uid, title, category, AlbumType.Normal);
        }

        internal PhotoFolder(PhotoManager owner, IOSPhotoFolderRecord albumInfo)
            : base(albumInfo)
        {
            this.owner = owner;
            this.photos = new PhotoList(this);
            this.photos.ItemChanged += new DataItemChangeEventHandler(photos_ItemChanged);
        }

        /// <summary>
        /// Only Add, Remove and RemoveAll count as changes. Edits to a photo's own fields do not
        /// mark the folder.
        /// </summary>
        void photos_ItemChanged(object sender, DataItemChangeEventArgs e)
        {
            switch (e.Action)
            {
                case DataItemAction.Add:
                case DataItemAction.Remove:
                case DataItemAction.RemoveAll:
                    // Only a folder in the Unchanged state is moved to modified, and any other
                    // state is left as it is.
                    if (this.ItemState == DataItemState.Unchanged)
                        this.SetModified();
                    break;
            }
        }

        /// <summary>
        /// Replaces only the integer record id. UID, and so Id, are not touched.
        /// </summary>
        internal void Assign(int id)
        {
            this.Record.id = id;
        }

        public PhotoManager Owner
        {
            get
            {
                return this.owner;
            }
        }

        public MediaFolderCategory Category
        {
            get 
            {
                return this.Record.category;
            }
        }

        public MediaFolderKind Kind
        {
            get
            {
                return this.Record.kind;
            }
        }

        public MediaAttributes Attributes
        {
            get
            {
                return this.attrs;
            }
        }

        public AlbumType AlbumType
        {
            get
            {
                return this.Record.albumType;
            }
        }

        public PhotoList Items
        {
            get 
            {
                return photos;
            }
        }

        #region IMediaFolder 成员

        IPhotoList IPhotoFolder.Items
        {
            get
            {
                return photos;
            }
        }

        /// <summary>
        /// The key seen by keyed lookups is the UID string, not the integer record id, which is
        /// exposed separately as IntId.
        /// </summary>
        object IObjectIdKeyDataItem.Id
        {
            get
            {
                return this.UID;
            }
        }

        public int IntId
        {
            get
            {
                return this.Record.id;
            }
        }

        public string Id
        {
            get
            {
                return this.UID;
            }
        }

        public string UID
        {
            get
            {
                return this.Record.uid;
            }
        }

        public string Title
        {
            get
            {
                return this.Record.title;
            }

            // Writes only on a real change, straight into the record, and raises no modified state
            // of its own.
            set
            {
                if (this.Title != value)
                {
                    this.Record.title = value;
                }
            }
        }

        /// <summary>
        /// The folder path is simply its title, which is why PhotoFolderList.Find matches on
        /// titles.
        /// </summary>
        public string Path
        {
            get
            {
                return this.Title;
            }
        }

        public string KeyPhotoId
        {
            get
            {
                return this.Record.keyPhotoId;
            }
        }


        #endregion

        #region IMobileItemSync 成员

        private void OnAdded(object sender, SyncCompletedEventArgs e)
        {
            this.ResetNewAdded();
        }

        #endregion

        /// <summary>
        /// Uses the photo whose UID equals KeyPhotoId. If there is none, it falls back to the first
        /// item in the list. An empty folder gets a DummyAsyncTask built with false and the
        /// caller's callback instead of null.
        /// </summary>
        public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState)
        {
            IPhoto keyPhoto = this.Items.Find(KeyPhotoId);
            if (keyPhoto == null)
            {
                if (Items.Count > 0)
                {
                    keyPhoto = this.photos[0];
                }
            }
            if (keyPhoto != null)
            {
                return keyPhoto.GetThumbnail(storage, resolution, completed, userState);
            }

            return new DummyAsyncTask(false, completed, userState);
        }

        public IAsyncTask SetThumbnail(IFileProvider provider, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Clears only the NRECENT flag and leaves any others on attrs untouched.
        /// </summary>
        internal void ResetNewAdded()
        {
            this.attrs &= ~MediaAttributes.NRECENT;
        }
    }

    class PhotoList : DataItemList<Photo, IPhoto>, IPhotoList
    {
        private PhotoFolder folder;

        public PhotoList(PhotoFolder folder)
        {
            this.folder = folder;
        }

        /// <summary>
        /// Each commit of a photo increments the version of the owner's Folders list, so the folder
        /// list changes version when a photo in any folder is committed.
        /// </summary>
        protected override void OnItemCommited(DataItemCommitEventArgs e)
        {
            base.OnItemCommited(e);

            ((DataItemListInternal)this.folder.Owner.Folders).IncVersion();
        }

        IPhoto IPhotoList.Find(object id)
        {
            // The id must be a string; any other object type makes the cast throw
            // InvalidCastException.
            return this.Find((string)id);
        }

        /// <summary>
        /// Returns every photo with the UID, in list order. The list can be empty but is never
        /// null.
        /// </summary>
        public List<Photo> FindAll(string id)
        {
            List<Photo> photos = new List<Photo>();
            foreach (Photo entry in this)
            {
                if (entry.UID == id)
                    photos.Add(entry);
            }

            return photos;
        }

        /// <summary>
        /// Returns the first photo whose UID matches, or null.
        /// </summary>
        public Photo Find(string id)
        {
            foreach (Photo photo in this)
            {
                if (photo.UID == id)
                    return photo;
            }

            return null;
        }

        #region IPhotoList 成员

        public IPhoto Add(string destFileName)
        {
            // Both timestamps get the same local DateTime.Now value, which AddedTime and
            // ModifiedTime then store through the 2001-based conversion.
            DateTime now = DateTime.Now;

            return Add(destFileName, MediaType.Photo, now, now);
        }

        public IPhoto Add(string destFileName, MediaType mediaType, DateTime createTime, DateTime modifiedTime)
        {
            // The Photo constructor takes a fresh id and UID from the folder's manager, so the
            // list itself assigns nothing.
            Photo photo = new Photo(folder, destFileName, mediaType, createTime, modifiedTime);

            this.Add(photo);

            return photo;
        }

        #endregion
    }

    class Photo : DataItem<IOSPhotoRecord>, IPhoto
    {
        private PhotoFolder folder;
        /// <summary>
        /// Both time flags are set only by the DateTime setters of AddedTime and ModifiedTime. The
        /// raw DateCreated and DateModified setters leave them false.
        /// </summary>
        internal bool hasAddedTime = false;
        internal bool hasModifiedTime = false;
        /// <summary>
        /// When backupuid is set, AutoUID returns it instead of the record uid.
        /// Assign(IOSPhotoRecord) clears it together with backupPath.
        /// </summary>
        internal string backupuid;
        internal string backupPath;
        /// <summary>
        /// Becomes true once Assign(object) has copied data from another IPhoto.
        /// </summary>
        internal bool infoAssigned = false;
        private string downloadUrl;

        /// <summary>
        /// A new photo starts with FILE and RECORD attributes and a temporary store medium. Its id
        /// and UID come from the folder's manager, so folder must not be null.
        /// </summary>
        public Photo(PhotoFolder folder, string path, MediaType mediaType, DateTime createTime, DateTime modifiedTime)
        {
            this.folder = folder;

            Record.attrs = MediaAttributes.FILE | MediaAttributes.RECORD;
            int id = folder.Owner.CreateNewPhotoId();
            string uid = folder.Owner.CreateNewPhotoUID();
            Record.storeMedium = StoreMedium.TmpStoreMedium;
            Record.Create(id, uid, path, mediaType, createTime, modifiedTime);
        }

        public Photo(PhotoFolder folder, IOSPhotoRecord photoInfo)
            : base(photoInfo)
        {
            this.folder = folder;
        }
        /// <summary>
        /// Replaces the whole record and drops the backup UID and path. After this, AutoUID returns
        /// the new record's uid.
        /// </summary>
        internal void Assign(IOSPhotoRecord photoInfo)
        {
            this.backupuid = null;
            this.backupPath = null;
            this.Record = photoInfo;
        }
        /// <summary>
        /// Copies fields only from another IPhoto, and any other source is ignored. FileName keeps
        /// the source's base name with this photo's Extension put in. Setting AddedTime and
        /// ModifiedTime also raises both time flags.
        /// </summary>
        public void Assign(object source)
        {
            IPhoto media = source as IPhoto;
            if (media != null)
            {
                this.Title = media.Title;
                this.FileName = UnixPath.ChangeExtension(media.FileName, this.Extension);
                this.Size = media.Size;
                this.MediaType = media.MediaType;
                this.AddedTime = media.AddedTime;
                this.ModifiedTime = media.ModifiedTime;
                this.Resolution = media.Resolution;
                this.Latitude = media.Latitude;
                this.Longitude = media.Longitude;


                this.infoAssigned = true;
            }
        }

        public string DownloadURL
        {
            get
            {
                return this.downloadUrl;
            }

            // Also overwrites Record.path, so Path and AdjustOrOriginalPath return the URL after
            // it is set.
            set
            {
                this.downloadUrl = value;
                Record.path = value;
            }
        }

        #region IMediaItemSync 成员

        private void OnAdded(object sender, SyncCompletedEventArgs e)
        {
            this.ResetNewAdded();
        }

        /// <summary>
        /// Clears only the DIRTY attribute of the record.
        /// </summary>
        private void OnDeleted(object sender, SyncCompletedEventArgs e)
        {
            this.Record.attrs &= ~MediaAttributes.DIRTY;
        }

        #endregion

        #region IThumbnailMedia 成员

        public IAsyncTask SetThumbnail(IFileProvider source, SyncCompletedHandler completed, object userState)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IMediaFile 成员

        /// <summary>
        /// resolution is not used. The thumbnail request returns the full file through Get.
        /// </summary>
        public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState)
        {
            return this.Get(storage, completed, userState);
        }

        public IAsyncTask Get(IFileConsumer storage, SyncCompletedHandler completed, object userState)
        {
            // PhotoManager is null for a photo without a folder, so this call then throws
            // NullReferenceException.
            return this.PhotoManager.Device.FileManager.GetFile(this, storage, completed, userState);
        }

        public Stream Open(FileStreamAccess access, FileOptions options)
        {
            // Passes the photo itself to FileManager.Open, and access and options are not
            // forwarded.
            return this.PhotoManager.Device.FileManager.Open(this);
        }

        #endregion

        internal void ResetNewAdded()
        {
            // Clears GET and NRECENT together and leaves the other record attributes as they are.
            this.Record.attrs &= ~(MediaAttributes.GET | MediaAttributes.NRECENT);
        }

        public PhotoFolder Folder
        {
            get
            {
                return folder;
            }
        }

        public PhotoManager PhotoManager
        {
            get
            {
                // A photo built with a null folder has no manager, and every member that goes
                // through PhotoManager depends on this.
                if (folder != null)
                    return folder.Owner;

                return null;
            }
        }

        #region IMedia 成员

        object IObjectIdKeyDataItem.Id
        {
            get
            {
                return UID;
            }
        }

        public int IntId
        {
            get
            {
                return Record.id;
            }
            internal set
            {
                Record.id = value;
            }
        }

        public string Id
        {
            get
            {
                return Record.uid;
            }
        }

        public string UID
        {
            get
            {
                return Record.uid;
            }

            set
            {
                Record.uid = value;
            }
        }

        public string AutoUID
        {
            get
            {
                // An empty backupuid counts as unset, just like null, so the record uid is
                // returned.
                if (string.IsNullOrEmpty(this.backupuid))
                    return this.Record.uid;
                else
                    return this.backupuid;
            }
        }

        public string Title
        {
            get
            {
                return Record.title;
            }

            set
            {
                Record.title = value;
            }
        }

        public string SynTitle
        {
            get
            {
                return Record.syntitle;
            }
        }

        public string FileName
        {
            get
            {
                return Record.filename;
            }

            set
            {
                Record.filename = value;
            }
        }

        public string OriginalFileName
        {
            get
            {
                return Record.originalfilename;
            }

            set
            {
                Record.originalfilename = value;
            }
        }

        public string Extension
        {
            get
            {
                return Record.extension;
            }
        }

        public string Path
        {
            get
            {
                return Record.path;
            }
        }

        public string AdjustmentPath
        {
            get
            {
                string path = string.Empty;
                IOSPhotoRecord currentPhotoInfo = this.Record;
                // Only edited photos that are not videos are checked. In every other case, and
                // when neither candidate file exists, the result is an empty string.
                if (IsAdjustment && currentPhotoInfo.mediaType != MediaType.Video)
                {
                    FileManager fileManager = this.PhotoManager.Device.FileManager;
                    // For example, path "DCIM/100APPLE/IMG_1.HEIC" and title "IMG_1" give
                    // "/PhotoData/Mutations/DCIM/100APPLE/IMG_1/Adjustments/FullSizeRender.jpg".
                    string fullSizeRenderPath = UnixPath.Combine(
                                                        "/PhotoData/Mutations",
                                                        UnixPath.GetDirectoryName(currentPhotoInfo.path),
                                                        currentPhotoInfo.title,
                                                        "Adjustments",
                                                        "FullSizeRender.jpg");
                    if (fileManager.Exists(fullSizeRenderPath))
                    {
                        path = fullSizeRenderPath;
                    }
                    else
                    {
                        // Fallback in the same Adjustments directory: the record filename with a
                        // JPG extension, such as IMG_1.JPG for IMG_1.HEIC.
                        string jpgPath = UnixPath.Combine(
                                "/PhotoData/Mutations",
                                UnixPath.GetDirectoryName(currentPhotoInfo.path),
                                currentPhotoInfo.title,
                                "Adjustments",
                                UnixPath.ChangeExtension(currentPhotoInfo.filename, "JPG")
                            );
                        if (fileManager.Exists(jpgPath))
                        {
                            path = jpgPath;
                        }
                    }

                }
                return path;
            }
        }

        public string AdjustOrOriginalPath
        {
            get
            {
                string path;
                // AdjustmentPath runs up to two Exists checks through the device FileManager on
                // each read, and an empty result falls back to the record path.
                string adjustmentPath = this.AdjustmentPath;
                if (!string.IsNullOrEmpty(adjustmentPath))
                {
                    path = adjustmentPath;
                }
                else
                {
                    path = this.Record.path;
                }
                return path;
            }
        }

        public long Size
        {
            get
            {
                return Record.filesize;
            }

            set
            {
                Record.filesize = value;
            }
        }

        public double AddeddbTime
        {
            get
            {
                return Record.addeddbTime;
            }

            set
            {
                Record.addeddbTime = value;
            }
        }

        public DateTime AddedTime
        {
            get
            {
                // The record keeps a double on the 2001-based scale, and the value read back
                // always carries DateTimeKind.Utc.
                return DateTimeUtils.DateTimeFrom2001(this.Record.datecreated, DateTimeKind.Utc);
            }

            set
            {
                // Setting through here, rather than through DateCreated, also records that an
                // added time was supplied.
                Record.datecreated = DateTimeUtils.ToEpoch2001(value);
                this.hasAddedTime = true;
            }
        }

        public DateTime ModifiedTime
        {
            get
            {
                return DateTimeUtils.DateTimeFrom2001(this.Record.datemodified, DateTimeKind.Utc);
            }

            set
            {
                Record.datemodified = DateTimeUtils.ToEpoch2001(value);
                this.hasModifiedTime = true;
            }
        }
        /// <summary>
        /// Raw access to the stored double, without conversion and without setting hasAddedTime.
        /// </summary>
        internal double DateCreated
        {
            get
            {
                return Record.datecreated;
            }

            set
            {
                Record.datecreated = value;
            }

        }
        internal double DateModified
        {
            get
            {
                return Record.datemodified;
            }

            set
            {
                Record.datemodified = value;
            }

        }
        public double Latitude
        {
            get
            {
                return Record.latitude;
            }

            set
            {
                Record.latitude = value;
            }
        }

        public double Longitude
        {
            get
            {
                return Record.longitude;
            }

            set
            {
                Record.longitude = value;
            }
        }

        public int ThumbnailIndex
        {
            get
            {
                return Record.thumbnailindex;
            }
        }

        public PhotoOrientation Orientation
        {
            get
            {
                return Record.orientation;
            }
        }

        public string FolderId
        {
            get
            {
                return Folder.Id;
            }
        }

        public StoreMedium StoreMedium
        {
            get
            {
                return Record.storeMedium;
            }
        }

        public MediaType MediaType
        {
            get
            {
                return this.Record.mediaType;
            }

            set
            {
                Record.mediaType = value;
            }
        }

        public string MimeType
        {
            get
            {
                return Record.mimetype;
            }

            set
            {
                Record.mimetype = value;
            }
        }

        public MediaAttributes Attributes
        {
            get
            {
                return Record.attrs;
            }

            set
            {
                Record.attrs = value;
            }
        }

        // media category
        public MediaCategoryType Category
        {
            // Videos always map to Video. Other media map to Iphone when their folder is the
            // Camera folder and to Photos otherwise. The check reads folder directly, so the photo
            // needs a folder.
            get
            {
                if (this.MediaType != MediaType.Video)
                {
                    if (this.folder.Category == MediaFolderCategory.Camera)
                    {
                        return MediaCategoryType.Iphone;
                    }
                    else
                    {
                        return MediaCategoryType.Photos;
                    }
                }
                else
                {
                    return MediaCategoryType.Video;
                }
            }
        }

        public Size Resolution
        {
            get
            {
                return Record.resolution;
            }

            set
            {
                Record.resolution = value;
            }
        }

        #endregion

        #region IVideo 成员

        public double Duration
        {
            get
            {
                return Record.duration;
            }
            set
            {
                Record.duration = value;
            }
        }

        public string Artist
        {
            // Video metadata is not stored. The getters return empty values and the setters
            // discard their input.
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public string Album
        {
            get
            {
                return string.Empty;
            }

            set
            {
            }
        }

        public string Genre
        {
            get
            {
                return string.Empty;
            }

            set
            {
            }
        }

        public int Year
        {
            get
            {
                return 0;
            }

            set
            {
            }
        }

        #endregion

        #region IIOSPhoto 成员

        public bool IsHeifPhoto
        {
            get
            {
                // Each flag test requires all bits of that IOSPhotoStates value to be set in
                // Record.state. For example, a state holding HEIC and FAVORITED makes both
                // IsHeifPhoto and Favorited true.
                return (this.Record.state & IOSPhotoStates.HEIC) == IOSPhotoStates.HEIC;
            }
        }

        public bool IsRawPhoto
        {
            get
            {
                return (this.Record.state & IOSPhotoStates.RAW) == IOSPhotoStates.RAW;
            }
        }

        public bool IsLivePhoto
        {
            get
            {
                return (Record.state & IOSPhotoStates.LIVE_PHOTO) == IOSPhotoStates.LIVE_PHOTO;
            }
        }

        public bool Favorited
        {
            get
            {
                return (Record.state & IOSPhotoStates.FAVORITED) == IOSPhotoStates.FAVORITED;
            }
        }

        public bool IsAdjustment
        {
            get
            {
                // Gates AdjustmentPath. Without this flag no Mutations path is looked up.
                return (Record.state & IOSPhotoStates.ADJUSTMENT) == IOSPhotoStates.ADJUSTMENT;
            }
        }

        public string LivePhotoName
        {
            get
            {
                return Record.LivePhotoName;
            }
        }

        public string LivePhotoPath
        {
            get
            {
                return Record.LivePhotoPath;
            }
        }

        /// <summary>
        /// Declared with new, so false is returned only through references typed as Photo. A
        /// reference of the base type still reaches the inherited CanDelete.
        /// </summary>
        public new bool CanDelete
        {
            get
            {
                return false;
            }
        }

        public IOSPhotoStates PhotoState
        {
            get
            {
                return Record.state;
            }
        }

        #endregion
    }

    /// <summary>
    /// Loaded photos that get CRECENT added to the attributes of their record right after
    /// construction.
    /// </summary>
    class CamPhoto : Photo
    {
        public CamPhoto(PhotoFolder folder, IOSPhotoRecord photoInfo)
            : base(folder, photoInfo)
        {
            this.Attributes |= MediaAttributes.CRECENT;
        }
    }
}
