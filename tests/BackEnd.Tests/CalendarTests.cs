using System;
using System.Linq;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.iCloudService;

namespace BackEnd.Tests
{
	public class CalendarTests
	{
		[Fact]
		public void LoadsCalendarsAndEventsWithAlarmsRecurrencesAndAttendees ()
		{
			var manager = (CalendarManager) Account.SignIn ().CalendarManager;

			// Loading the calendars also fills the events: both lists are checked as synchronized
			// after this one load.
			Assert.True (manager.Calendars.Load (null, null).Wait ());

			Assert.Equal (SyncState.Synchronized, manager.Calendars.SyncState);
			Assert.Equal (SyncState.Synchronized, manager.Events.SyncState);
			CalendarEvent meeting = manager.Events.Find ("e1");
			Assert.Equal (manager.Calendars.Find ("CAL-WORK").Id, meeting.CalendarId);
			// The account name and type come from the event's calendar.
			Assert.Equal (new[] { "Work", "Work", "LOCAL" }, new[] { meeting.CalendarName, meeting.AccountName, meeting.AccountType });
			Assert.Equal (new[] { "Team meeting", "Room 4", "Europe/London" }, new[] { meeting.Title, meeting.Place, meeting.TimeZone });
			Assert.Equal (RepeatType.Weekly, meeting.Repeat);
			Assert.Equal (new DateTime (2027, 3, 1), meeting.RepeatUntilTime);
			Assert.Equal (new[] { "alice@example.com", "bob@example.com" }, meeting.Attendees.Select (attendee => attendee.Email));
			CalendarEvent dentist = manager.Events.Find ("e2");
			Assert.Equal (900, Assert.Single (dentist.Reminders).Minutes);
			Assert.True (dentist.HasAlarm);
			Assert.True (manager.Events.Find ("e3").AllDay);
		}

		[Fact]
		public void AssignStoresTheSourcesRemindersLargestFirstInSeconds ()
		{
			var manager = new CalendarManager (Account.Offline ());
			CalendarEvent source = manager.Events.Add ();
			source.Title = "Review";
			foreach (long minutes in new long[] { 5, 30, 15 })
				source.Reminders.Add (minutes);
			var copy = new CalendarEvent (manager);

			copy.Assign (source);

			Assert.Equal ("Review", copy.Title);
			// The reminders come back largest first and multiplied by 60: 30, 15 and 5 become
			// 1800, 900 and 300.
			Assert.Equal (new long[] { 1800, 900, 300 }, copy.Reminders.Select (reminder => reminder.Minutes));
			Assert.True (copy.HasAlarm);
		}
	}
}
