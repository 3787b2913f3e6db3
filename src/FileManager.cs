using System;
using System.IO;

namespace ZALRELIN.Device.iCloudService
{
	/// <summary>
	/// Downloads the account's files: note attachments, photos and videos.
	/// </summary>
	class FileManager
	{
		private readonly iCloudServiceDevice device;

		internal FileManager (iCloudServiceDevice device)
		{
			this.device = device;
		}

		public Stream Open (string url, FileStreamAccess mode, FileOptions options)
		{
			return device.iCloudClient.Download (url);
		}

		public Stream Open (Photo photo)
		{
			return Open (photo.DownloadURL, FileStreamAccess.Read, FileOptions.None);
		}

		public IAsyncTask GetFile (string url, IFileConsumer storage, SyncCompletedHandler completed, object userState)
		{
			return GetFile (url, UnixPath.GetFileName (Uri.UnescapeDataString (new Uri (url).AbsolutePath)), storage, completed, userState);
		}

		public IAsyncTask GetFile (Photo photo, IFileConsumer storage, SyncCompletedHandler completed, object userState)
		{
			return GetFile (photo.DownloadURL, photo.FileName, storage, completed, userState);
		}

		private IAsyncTask GetFile (string url, string fileName, IFileConsumer storage, SyncCompletedHandler completed, object userState)
		{
			return iCloudClient.Start (() => {
				using (Stream source = Open (url, FileStreamAccess.Read, FileOptions.None))
				using (Stream target = storage.Create (fileName))
					source.CopyTo (target);
			}, completed, userState);
		}

		/// <summary>
		/// Asks the service whether it holds the file at this path.
		/// </summary>
		public bool Exists (string path)
		{
			return device.iCloudClient.Exists (UnixPath.Combine ("files", path));
		}
	}
}
