/*
 * Models the file attachments of a note and the list that holds them. A new attachment takes its
 * integer id from the object reached through owner.Owner.Owner, and the list passes every added
 * attachment's id back to that same object through UpdateMaxId. Each new attachment also gets
 * fresh upper-case GUIDs for its uid and its media folder. Content is read through the device
 * FileManager using DownloadURL, so Open and Get return null until that URL has been set. The
 * list's sync state goes back to NotLoad on Reset, and OnLoad moves it to Synced or Failed.
 */
using System;
using System.IO;

using System.Drawing;
using Microsoft.Win32;


using ZALRELIN.Device;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Base.Photos;

namespace ZALRELIN.Device.iCloudService
{
    class NoteAttachment : BaseIOSNoteAttachment<BaseIOSNoteAttachmentRecord>, INoteAttachment
    {
        private NoteItem owner;

        public NoteAttachment(NoteItem owner, string fileName)
            : base(fileName)
        {
            this.owner = owner;

            // Takes the next id from the same object whose UpdateMaxId
            // NoteAttachmentList.OnAddItem calls for every attachment added to the list.
            this.Record.id = owner.Owner.Owner.IncId();
            this.Record.uid = Guid.NewGuid().ToString().ToUpper();
            // The folder GUID is a separate value from uid and becomes the middle segment of Path.
            // For example, fileName "a.png" gives "Media/<folder GUID>/a.png".
            this.Record.folder = Guid.NewGuid().ToString().ToUpper();
            this.Path = UnixPath.Combine("Media", this.Record.folder, fileName);
        }

        /// <summary>
        /// Used for attachments read from storage, so id, uid and folder come from the record and
        /// nothing new is generated.
        /// </summary>
        internal NoteAttachment(NoteItem owner, BaseIOSNoteAttachmentRecord record)
            : base(record)
        {
            this.owner = owner;
        }

        #region INoteAttachment 成员

        public Stream Open(FileStreamAccess mode, FileOptions options)
        {
            // An attachment without a DownloadURL yields null rather than a stream, so callers
            // must check the result.
            if (string.IsNullOrEmpty(this.DownloadURL))
                return null;

            return this.owner.Owner.Owner.Device.FileManager.Open(this.DownloadURL, mode, options);
        }

        public IAsyncTask Get(IFileConsumer storage, SyncCompletedHandler completed, object userState)
        {
            if (string.IsNullOrEmpty(this.DownloadURL))
                return null;

            // Returns null under the same condition as Open. Otherwise the device FileManager
            // fetches the URL into storage and reports through completed.
            return this.owner.Owner.Owner.Device.FileManager.GetFile(this.DownloadURL, storage, completed, userState);
        }

        /// <summary>
        /// resolution is not used here. The "thumbnail" is the whole file, fetched through Get, so
        /// it is also null when DownloadURL is empty.
        /// </summary>
        public IAsyncTask GetThumbnail(IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState)
        {
            return this.Get(storage, completed, userState);
        }

        public IAsyncTask SetThumbnail(IFileProvider source, SyncCompletedHandler completed, object userState)
        {
            throw new System.NotSupportedException();
        }

        #endregion

        public string FolderName
        {
            get
            {
                return this.Record.folder;
            }
        }

        public string Uid
        {
            get
            {
                return this.Record.uid;
            }
        }

        /// <summary>
        /// Held only on this object and not in Record, so it is not kept with the record data. Open
        /// and Get do nothing useful until it is assigned.
        /// </summary>
        public string DownloadURL
        {
            get;
            set;
        }
    }

    class NoteAttachmentList : DataItemList<NoteAttachment, INoteAttachment>, INoteAttachmentList
    {
        NoteItem owner;
        SyncState syncState;

        internal NoteAttachmentList(NoteItem owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Reporting each added id through UpdateMaxId ties loaded attachment ids to the same
        /// object that hands out ids to new attachments.
        /// </summary>
        protected override void OnAddItem(NoteAttachment item)
        {
            base.OnAddItem(item);

            owner.Owner.Owner.UpdateMaxId(item.Id);
        }

        /// <summary>
        /// Clears the items without changing the state through Add or Remove paths, and marks the
        /// list as not loaded so it can be reloaded.
        /// </summary>
        internal void Reset()
        {
            this.syncState = SyncState.NotLoad;
            this.ListClear();
        }

        #region INoteAttachmentList 成员

        /// <summary>
        /// The attachment is built first (id, GUIDs, Path) and only then added. As a result
        /// OnAddItem reports an id that was already drawn from IncId.
        /// </summary>
        public INoteAttachment Add(string fileName)
        {
            NoteAttachment attachment = new NoteAttachment(this.owner, fileName);
            
            this.Add(attachment);

            return attachment;
        }

        /// <summary>
        /// Linear scan that returns the first attachment with the given id, or null when none
        /// matches.
        /// </summary>
        public INoteAttachment Find(int id)
        {
            foreach (NoteAttachment attachment in this)
                if (attachment.Id == id)
                    return attachment;

            return null;
        }

        /// <summary>
        /// Any result other than SyncResult.OK, including a cancelled or partial one, is recorded
        /// as Failed.
        /// </summary>
        void OnLoad(object sender, SyncCompletedEventArgs e)
        {
            if (e.Result == SyncResult.OK)
                this.syncState = SyncState.Synced;
            else
                this.syncState = SyncState.Failed;
        }

        #endregion

        #region IMobileSync 成员

        /// <summary>
        /// Forwards to the inherited three-argument Save with null as the middle argument.
        /// </summary>
        public IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            return this.Save(completed, null, userState);
        }

        #endregion

        #region IMobileListSync 成员

        public ZALRELIN.Device.MobileSyncMethods SupportSyncMethods
        {
            get
            {
                return ZALRELIN.Device.MobileSyncMethods.Manual;
            }
        }

        public ZALRELIN.Device.SyncState SyncState
        {
            get
            {
                return this.syncState;
            }

            internal set
            {
                this.syncState = value;
            }
        }

        public ZALRELIN.Device.MobileSyncSupports SyncSupports
        {
            get
            {
                return ZALRELIN.Device.MobileSyncSupports.Reload;
            }
        }

        #endregion
    }
}
