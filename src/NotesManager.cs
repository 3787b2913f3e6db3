namespace ZALRELIN.Device.iCloudService
{
	/// <summary>
	/// The account's note folders with their notes; ids of folders, notes and attachments are
	/// drawn from one counter that stays above every loaded id.
	/// </summary>
	class NotesManager : INotesManager
	{
		private readonly iCloudServiceDevice device;
		private readonly NoteFolderList folders;
		private int maxId;

		public NotesManager (iCloudServiceDevice device)
		{
			this.device = device;
			this.folders = new NoteFolderList (this);
		}

		public iCloudServiceDevice Device {
			get { return this.device; }
		}

		public NoteFolderList Folders {
			get { return this.folders; }
		}

		INoteFolderList INotesManager.Folders {
			get { return this.folders; }
		}

		public int IncId ()
		{
			return ++this.maxId;
		}

		public void UpdateMaxId (int id)
		{
			if (id > this.maxId)
				this.maxId = id;
		}

		public IAsyncTask Load (SyncCompletedHandler completed, object userState)
		{
			var task = AsyncTask.NewTask (string.Empty, this.OnLoadWorker, SyncLoadKind.OnLoadFromDB, completed, userState);
			task.Start ();
			return task;
		}

		private bool OnLoadWorker (AsyncTask task, SyncLoadKind loadKind)
		{
			lock (this.folders.SyncRoot) {
				this.folders.Reset ();
				this.folders.SyncState = SyncState.Loading;

				var succeeded = task.ExecuteTask (this.device.iCloudClient.LoadNotes (this));
				this.folders.SyncState = succeeded ? SyncState.Loaded : SyncState.Failed;
				foreach (NoteFolder folder in this.folders)
					folder.Items.SyncState = this.folders.SyncState;
				return succeeded;
			}
		}
	}
}
