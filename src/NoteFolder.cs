/*
 * Represents note folders and the list that manages them for a NotesManager. Every constructor
 * gives its folder a NoteItemList. New folders draw their ids from the manager's IncId, and the
 * list reports each added id back through UpdateMaxId. When a root folder of System kind and App
 * category is added, the list remembers its id, and folders added later without a parent are
 * placed under it. GetOrAdd matches folders by RecordName and creates a folder with an empty title
 * when none matches. Load is delegated to the manager.
 */
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.iCloudService
{
    class NoteFolder : BaseNoteFolder<BaseIOSNoteFolderRecord>, INoteFolder
    {
        private NotesManager owner;

        /// <summary>
        /// Builds a brand-new folder. Its id comes from the manager, its category is always
        /// Library, and its kind and parent stay at whatever the base record starts with.
        /// </summary>
        public NoteFolder(NotesManager owner, string folderName)
        {
            this.owner = owner;
            this.items = new NoteItemList(this);

            this.Record.id = owner.IncId();
            this.Record.title = folderName;
            this.Record.category = MediaFolderCategory.Library;
        }

        /// <summary>
        /// Only this constructor sets RecordName, so folders built any other way keep null there.
        /// GetOrAdd relies on this value to find folders again.
        /// </summary>
        public NoteFolder(NotesManager owner, string folderName, string recordName)
            : this(owner, folderName)
        {
            this.RecordName = recordName;
        }

        /// <summary>
        /// Used for folders read from storage. The record supplies id, title and category, and this
        /// constructor only attaches the owner and an empty item list.
        /// </summary>
        public NoteFolder(NotesManager owner, BaseIOSNoteFolderRecord record)
            : base(record)
        {
            this.owner = owner;
            this.items = new NoteItemList(this);
        }

        #region INoteFolder 成员

        public new NotesManager Owner
        {
            get
            {
                return this.owner;
            }
        }

        INoteItemList INoteFolder.Items
        {
            get
            {
                return this.items;
            }
        }

        /// <summary>
        /// The cast holds because every constructor assigns a NoteItemList to items.
        /// </summary>
        public new NoteItemList Items
        {
            get
            {
                return (NoteItemList)items;
            }
        }

        public string RecordName 
        { 
            get;
            private set;
        }

        #endregion
    }

    class NoteFolderList : DataItemList<NoteFolder, INoteFolder>, INoteFolderList
    {
        private NotesManager owner;
	    private SyncState syncState;
        /// <summary>
        /// Stays 0 until a System-kind, App-category folder with ParentId 0 is added, and after
        /// that it is overwritten each time another such folder arrives.
        /// </summary>
        private int localFolderId;

        internal NoteFolderList(NotesManager owner)
        {
            this.owner = owner;
        }

        internal void Reset()
        {
            this.syncState = SyncState.NotLoad;
            this.ListClear();
        }

        #region DataItemList

        protected override void OnAddItem(NoteFolder item)
        {
            base.OnAddItem(item);

            // Only a system root of App category qualifies. A Library folder, even one with Id 1
            // from AddMyPhoneFolder, never becomes the local folder.
            if (item.Kind == MediaFolderKind.System && item.Category == MediaFolderCategory.App && item.ParentId == 0)
                this.localFolderId = item.Id;

            this.owner.UpdateMaxId(item.Id);
        }

        #endregion

        #region IMediaFolderList 成员

        INoteFolder INoteFolderList.Add(string folderName)
        {
            return Add(folderName);
        }

        /// <summary>
        /// The parent is assigned after Add, so OnAddItem still sees ParentId 0. For example, if
        /// the local folder has id 5, a new folder gets ParentId 5. If no such folder has been
        /// added yet, its parent stays 0.
        /// </summary>
        public NoteFolder Add(string folderName)
        {
            NoteFolder folder = new NoteFolder(this.owner, folderName);

            this.Add(folder);

            if (folder.ParentId == 0)
                folder.ParentId = this.localFolderId;
            
            return folder;
        }

        /// <summary>
        /// Compares RecordName with plain string equality, so a null recordName matches the first
        /// folder that has none. A new folder gets an empty title and the same parent rule as Add.
        /// </summary>
        public NoteFolder GetOrAdd(string recordName)
        {
            foreach (NoteFolder entry in this)
            {
                if (entry.RecordName == recordName)
                    return entry;
            }

            NoteFolder folder = new NoteFolder(this.owner, string.Empty, recordName);


            this.Add(folder);

            if (folder.ParentId == 0)
                folder.ParentId = this.localFolderId;

            return folder;
        }

        /// <summary>
        /// Overrides the id drawn from IncId with the fixed value 1 and sets System kind before
        /// Add, so OnAddItem reports id 1 to UpdateMaxId. This folder does not get the local-folder
        /// parent.
        /// </summary>
        public NoteFolder AddMyPhoneFolder(string folderName)
        {
            NoteFolder folder = new NoteFolder(this.owner, folderName);
            folder.Id = 1;
            folder.Kind = MediaFolderKind.System;
            this.Add(folder);

            return folder;
        }

        /// <summary>
        /// Linear scan that returns the first folder with the id, or null.
        /// </summary>
        public INoteFolder Find(int id)
        {
            foreach (NoteFolder folder in this)
                if (folder.Id == id)
                    return folder;

            return null;
        }

        #endregion

        #region IMobileListSync 成员

        /// <summary>
        /// The list does not load itself. It returns the manager's Load task, which fills this list
        /// along with the rest of the manager's data.
        /// </summary>
        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            return owner.Load(completed, userState);
        }

        public IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            return Save(completed, null, userState);
        }

        #endregion

        public NotesManager Owner
        {
            get
            {
                return this.owner;
            }
        }

        #region IMobileSync 成员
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
