namespace ZALRELIN.Device.iCloudService
{
	internal class CalendarManager : ICalendarManager, IMobileResManager, IMobileSync, IMobileReadSync, IMobileWriteSync, IMobileResDBSize
	{
		private readonly iCloudServiceDevice device;
		private readonly CalendarEventList events;
		private readonly CalendarList calendars;
		private SyncState syncState;
		private long dbSize;

		public CalendarManager (iCloudServiceDevice device)
		{
			this.device = device;
			this.calendars = new CalendarList (this);
			this.events = new CalendarEventList (this);
		}

		public CalendarList Calendars {
			get { return this.calendars; }
		}

		public CalendarEventList Events {
			get { return this.events; }
		}

		ICalendarList ICalendarManager.Calendars {
			get { return this.Calendars; }
		}

		ICalendarEventList ICalendarManager.Events {
			get { return this.Events; }
		}

		#region implement IMobileResManager

		public MobileSyncMethods SupportSyncMethods {
			get { return MobileSyncMethods.None; }
		}

		public IAsyncTask Load (SyncCompletedHandler completed, object userState)
		{
			// Load always passes OnLoadFromDB, and OnLoadWorker does not read the kind.
			var task = this.GetLoadTask (SyncLoadKind.OnLoadFromDB, completed, userState);
			task.Start ();
			return task;
		}

		public AsyncTask GetLoadTask (SyncLoadKind loadKind, SyncCompletedHandler completed, object userState)
		{
			return AsyncTask.NewTask (string.Empty, this.OnLoadWorker, loadKind, completed, userState);
		}

		private bool OnLoadWorker (AsyncTask task, SyncLoadKind loadKind)
		{
			// The calendars and events are cleared and refilled under the events lock, so readers
			// taking SyncRoot never see a half-loaded pair.
			lock (this.Events.SyncRoot) {
				this.syncState = SyncState.Loading;
				this.Calendars.ListClear ();
				this.Events.ListClear ();

				var succeeded = task.ExecuteTask (this.device.iCloudClient.LoadCalendarEvents (this));
				if (succeeded)
					this.syncState = SyncState.Loaded;
				else
					this.syncState = SyncState.Canceled;
				return succeeded;
			}
		}

		public SyncState SyncState {
			get { return this.syncState; }
		}

		public int SyncVersion {
			// Either list changing moves the sum, so one number tracks both.
			get { return this.Events.SyncVersion + this.Calendars.SyncVersion; }
		}

		public MobileSyncSupports SyncSupports {
			// Calendars are read-only here, which matches SupportSyncMethods being None.
			get { return MobileSyncSupports.OnlyRead; }
		}

		#endregion

		#region implement IMobileResDBSize

		public long DBSize {
			get { return this.dbSize; }
			set { this.dbSize = value; }
		}

		#endregion
	}
}
