// The example: signs in to an account, prints what it holds and saves the first photo and the
// first note attachment.
// usage: dotnet run --project examples/iCloudExample -- <serviceUrl> <appleId> <password> <outFolder>
using System;
using System.IO;
using System.Linq;
using ZALRELIN.Device;
using ZALRELIN.Device.iCloudService;

namespace iCloudExample
{
	class FolderStorage : IFileConsumer
	{
		private readonly string folder;

		public FolderStorage (string folder)
		{
			this.folder = folder;
		}

		public Stream Create (string fileName)
		{
			Console.WriteLine ("  saved " + Path.Combine (folder, fileName));
			return File.Create (Path.Combine (folder, fileName));
		}
	}

	static class Program
	{
		static int Main (string[] args)
		{
			if (args.Length != 4) {
				Console.Error.WriteLine ("usage: iCloudExample <serviceUrl> <appleId> <password> <outFolder>");
				return 2;
			}
			try {
				Run (new iCloudConnection (args [0], args [1], args [2]), new FolderStorage (Directory.CreateDirectory (args [3]).FullName));
				return 0;
			} catch (InvalidOperationException exc) {
				Console.Error.WriteLine (exc.Message);
				return 1;
			}
		}

		static void Check (IAsyncTask task, string what)
		{
			if (!task.Wait ())
				throw new InvalidOperationException (what + " failed: " + task.Message);
		}

		static void Run (iCloudConnection connection, FolderStorage storage)
		{
			Check (connection.Connect (null, null), "Sign-in");
			if (connection.Requires2sa ()) {
				Check (connection.SendVerificationCodeBySms (null), "Sending the verification code");
				Console.Write ("Verification code: ");
				Check (connection.ValidateVerificationCode (Console.ReadLine (), null), "Verification");
			}
			IMobileDevice device = connection.Device;
			Console.WriteLine ("Account: " + device.AccountName ());

			IContactManager contacts = device.ContactManager;
			Check (contacts.Load (null, null), "Loading contacts");
			Check (contacts.Accounts.Load (null, null), "Loading accounts");
			Console.WriteLine ("Contacts:");
			foreach (IContact contact in contacts.Contacts) {
				Console.WriteLine ("  " + contact.FullName);
				foreach (IContactNormalProperty number in contact.PhoneNumbers)
					Console.WriteLine ("    phone " + number.Value);
				foreach (IContactNormalProperty email in contact.Emails)
					Console.WriteLine ("    e-mail " + email.Value);
				foreach (IContactGroupProperty group in contact.Groups)
					Console.WriteLine ("    group " + group.Name);
			}
			foreach (IContactAccount account in contacts.Accounts)
				Console.WriteLine ("  account " + account.Name + " (" + account.Kind + ")");

			ICalendarManager calendars = device.CalendarManager;
			Check (calendars.Load (null, null), "Loading calendars");
			Console.WriteLine ("Calendars:");
			foreach (ICalendar calendar in calendars.Calendars)
				Console.WriteLine ("  " + calendar.Title);
			foreach (ICalendarEvent calendarEvent in calendars.Events) {
				Console.WriteLine ("  " + calendarEvent.StartTime + " " + calendarEvent.Title + " (" + calendarEvent.CalendarName + ")");
				foreach (ICalendarReminderItem alarm in calendarEvent.Reminders)
					Console.WriteLine ("    alarm " + alarm.Minutes / 60 + " minutes before");
			}

			INotesManager notes = device.NotesManager;
			Check (notes.Load (null, null), "Loading notes");
			Console.WriteLine ("Notes:");
			foreach (INoteFolder folder in notes.Folders) {
				foreach (INoteItem note in folder.Items) {
					Console.WriteLine ("  [" + folder.Title + "] " + note.Title + ": " + note.Content);
					foreach (INoteAttachment attachment in note.Attachments)
						Console.WriteLine ("    attachment " + attachment.FileName);
				}
			}

			IPhotoManager photos = device.PhotoManager;
			Check (photos.Load (null, null), "Loading photos");
			Console.WriteLine ("Photos:");
			foreach (IPhotoFolder folder in photos.Folders) {
				Console.WriteLine ("  " + folder.Title);
				foreach (IPhoto photo in folder.Items)
					Console.WriteLine ("    " + photo.FileName + " " + photo.MediaType + " " + photo.AddedTime);
			}

			IReminderManager reminders = device.ReminderManager;
			Check (reminders.Load (null, null), "Loading reminders");
			Console.WriteLine ("Reminders:");
			foreach (IReminder reminder in reminders)
				Console.WriteLine ("  " + reminder.DueTime + " " + reminder.Title);

			IPhoto firstPhoto = photos.Folders.SelectMany (folder => folder.Items).FirstOrDefault ();
			if (firstPhoto != null)
				Check (firstPhoto.Get (storage, null, null), "Saving the first photo");
			INoteAttachment firstAttachment = notes.Folders.SelectMany (folder => folder.Items).SelectMany (note => note.Attachments).FirstOrDefault ();
			if (firstAttachment != null)
				Check (firstAttachment.Get (storage, null, null), "Saving the first note attachment");
		}
	}
}
