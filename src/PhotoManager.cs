using System;

namespace ZALRELIN.Device.iCloudService
{
	/// <summary>
	/// The account's photo folders: the camera roll, the library and the albums.
	/// </summary>
	class PhotoManager : IPhotoManager
	{
		private readonly iCloudServiceDevice device;
		private readonly PhotoFolderList folders;
		private int lastPhotoId = 1;

		public PhotoManager (iCloudServiceDevice device)
		{
			this.device = device;
			this.folders = new PhotoFolderList (this);
		}

		public iCloudServiceDevice Device {
			get { return this.device; }
		}

		public PhotoFolderList Folders {
			get { return this.folders; }
		}

		IPhotoFolderList IPhotoManager.Folders {
			get { return this.folders; }
		}

		/// <summary>
		/// Ids start above 1, the camera folder's id.
		/// </summary>
		public int CreateNewPhotoId ()
		{
			return ++this.lastPhotoId;
		}

		public string CreateNewPhotoUID ()
		{
			return Guid.NewGuid ().ToString ().ToUpper ();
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
				this.folders.ListClear ();
				return task.ExecuteTask (this.device.iCloudClient.LoadPhotos (this));
			}
		}
	}
}
