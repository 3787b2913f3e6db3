using System;

namespace ZALRELIN.Device.iCloudService
{
	/// <summary>
	/// The account's reminders.
	/// </summary>
	class ReminderManager : DataItemList<Reminder, IReminder>, IReminderManager
	{
		private readonly iCloudServiceDevice device;
		private SyncState syncState;

		public ReminderManager (iCloudServiceDevice device)
		{
			this.device = device;
		}

		public SyncState SyncState {
			get { return this.syncState; }
		}

		public IAsyncTask Load (SyncCompletedHandler completed, object userState)
		{
			var task = AsyncTask.NewTask (string.Empty, this.OnLoadWorker, SyncLoadKind.OnLoadFromDB, completed, userState);
			task.Start ();
			return task;
		}

		private bool OnLoadWorker (AsyncTask task, SyncLoadKind loadKind)
		{
			lock (this.SyncRoot) {
				this.syncState = SyncState.Loading;
				this.ListClear ();

				var succeeded = task.ExecuteTask (this.device.iCloudClient.LoadReminders (this));
				this.syncState = succeeded ? SyncState.Loaded : SyncState.Failed;
				return succeeded;
			}
		}

		public IReminder Add (string title, DateTime dueTime)
		{
			var reminder = new Reminder (this, title, dueTime);
			this.Add (reminder);
			return reminder;
		}

		public IReminder Find (int id)
		{
			foreach (Reminder reminder in this) {
				if (reminder.Id == id)
					return reminder;
			}
			return null;
		}
	}
}
