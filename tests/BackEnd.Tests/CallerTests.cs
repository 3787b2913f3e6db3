using System;
using Xunit;
using ZALRELIN.Device;

namespace BackEnd.Tests
{
	/// <summary>
	/// What a caller of the library does with the public interfaces alone.
	/// </summary>
	public class CallerTests
	{
		[Fact]
		public void ACallerAddsFindsAndSavesThroughThePublicInterfaces ()
		{
			IMobileDevice device = Account.SignIn ();
			IContactManager contacts = device.ContactManager;
			Assert.True (contacts.Load (null, null).Wait ());

			IContactGroup climbing = contacts.Groups.Add ("Climbing");
			IContact carol = contacts.Contacts.Add ("Carol", null, "Clark");
			carol.PhoneNumbers.Add (3).Value = "555-987-6543";
			// The lookup ignores the dashes in the stored number: "5559876543" finds
			// "555-987-6543".
			Assert.Same (carol, contacts.Contacts.FindByNumberOrEmail ("5559876543"));
			Assert.True (contacts.Groups.Save (null, null).Wait ());
			Assert.True (contacts.Contacts.Save (null, null).Wait ());
			// A successful save leaves both new items Unchanged.
			Assert.Equal (DataItemState.Unchanged, ((IDataItem) climbing).ItemState);
			Assert.Equal (DataItemState.Unchanged, ((IDataItem) carol).ItemState);
			// After saving, looking up the Id returns the same instance.
			Assert.Same (carol, contacts.Contacts.Find (carol.Id));

			IReminderManager reminders = device.ReminderManager;
			Assert.True (reminders.Load (null, null).Wait ());
			IReminder call = reminders.Add ("Call Carol", new DateTime (2027, 2, 1));
			Assert.Same (call, reminders.Find (call.Id));
		}
	}
}
