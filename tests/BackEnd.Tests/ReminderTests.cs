using System;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.iCloudService;

namespace BackEnd.Tests
{
	public class ReminderTests
	{
		[Fact]
		public void LoadsRemindersAndAssignKeepsTheId ()
		{
			var manager = (ReminderManager) Account.SignIn ().ReminderManager;

			Assert.True (manager.Load (null, null).Wait ());

			// The reminder manager reports Loaded, not Synchronized.
			Assert.Equal (SyncState.Loaded, manager.SyncState);
			Assert.Equal (2, manager.Count);
			IReminder rent = manager.Find (201);
			Assert.Equal (new[] { "Pay rent", "Transfer to the landlord", "Home" }, new[] { rent.Title, rent.Description, rent.List });
			Assert.Equal (new DateTime (2027, 1, 1, 9, 0, 0), rent.DueTime);
			Assert.Equal (RepeatType.Monthly, rent.Repeat);
			Assert.Equal ("Office", manager.Find (202).Location);

			IReminder copy = manager.Add ("Draft", DateTime.Now);
			int id = copy.Id;
			// Assign copies every field but keeps the copy's own id.
			copy.Assign (rent);
			Assert.Equal (id, copy.Id);
			Assert.Equal (new[] { "Pay rent", "Transfer to the landlord", "Home" }, new[] { copy.Title, copy.Description, copy.List });
			Assert.Equal (rent.DueTime, copy.DueTime);
			Assert.Equal (RepeatType.Monthly, copy.Repeat);
		}
	}
}
