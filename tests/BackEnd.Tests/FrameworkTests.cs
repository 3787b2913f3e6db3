using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.iCloudService;

namespace BackEnd.Tests
{
	public class FrameworkTests
	{
		[Fact]
		public void AddAndLoadedAddRaiseTheirOwnActionsAndOnlyAddsRaiseTheVersion ()
		{
			var list = new CalendarReminderList ();
			var actions = new List<DataItemAction> ();
			list.ItemChanged += (sender, e) => actions.Add (e.Action);

			// Add raises Add, while ListAdd raises ListAddOnLoad, yet the loaded item is still
			// marked Added.
			list.Add (300);
			var loaded = new CalendarReminderItem (600);
			list.ListAdd (loaded);

			Assert.Equal (new[] { DataItemAction.Add, DataItemAction.ListAddOnLoad }, actions);
			Assert.Equal (DataItemState.Added, loaded.ItemState);
			Assert.Equal (2, list.SyncVersion);
			((DataItemListInternal) list).IncVersion ();
			list.ListClear ();
			Assert.Equal (0, list.Count);
			// 2 plus one IncVersion gives 3, so ListClear leaves the version unchanged.
			Assert.Equal (3, list.SyncVersion);
		}

		[Fact]
		public void SaveCommitsAPhotoAndRaisesItsFoldersVersion ()
		{
			var manager = new PhotoManager (Account.Offline ());
			PhotoList photos = manager.Folders.LibraryFolder.Items;
			photos.Add ("DCIM/IMG_0009.JPG");
			int version = manager.Folders.SyncVersion;

			// Saving moves the photo to Unchanged and raises the folder list's version by exactly
			// one.
			Assert.True (photos.Save (null, null, null).Wait ());

			Assert.Equal (DataItemState.Unchanged, photos [0].ItemState);
			Assert.Equal (version + 1, manager.Folders.SyncVersion);
		}

		[Fact]
		public void AFailingWorkerFailsItsTaskAndExecuteTaskPassesTheFailureUp ()
		{
			// The child's exception message must reach the parent's Message through ExecuteTask.
			var child = new AsyncTask ((task, arg) => throw new InvalidOperationException ("child broke"), null, null, null);
			SyncCompletedEventArgs completed = null;
			var parent = new AsyncTask ((task, arg) => task.ExecuteTask (child), null, (sender, e) => completed = e, "state");

			parent.Start ();

			Assert.False (parent.Wait ());
			Assert.Equal ("child broke", parent.Message);
			Assert.Equal (SyncResult.Failed, completed.Result);
			// The completion callback gets the Failed result along with the user state given at
			// construction.
			Assert.Equal ("state", completed.UserState);
		}

		[Fact]
		public void TheSchedulerRunsTwoLoadsOneAfterTheOther ()
		{
			var scheduler = new SingleAsyncTaskScheduler ();
			var log = new List<string> ();
			Func<string, AsyncTask> load = name => {
				AsyncTask task = AsyncTask.NewTask (name, (AsyncTask t, string n) => {
					// Workers run on other threads, so access to the log is locked.
					lock (log)
						log.Add (n + " start");
					// The sleep gives a parallel run time to interleave; the log proves the second
					// load waits for the first.
					Thread.Sleep (100);
					lock (log)
						log.Add (n + " end");
					return true;
				}, name, null, null);
				scheduler.Add (task);
				return task;
			};
			AsyncTask first = load ("first"), second = load ("second");

			first.Start ();
			second.Start ();

			Assert.True (first.Wait () && second.Wait ());
			Assert.Equal (new[] { "first start", "first end", "second start", "second end" }, log);
		}
	}
}
