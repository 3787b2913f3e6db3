using System;
using System.IO;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.iCloudService;

namespace BackEnd.Tests
{
	public class NoteTests
	{
		[Fact]
		public void LoadsFoldersNotesAndAttachments ()
		{
			var manager = (NotesManager) Account.SignIn ().NotesManager;

			Assert.True (manager.Load (null, null).Wait ());

			// Notes use SyncState.Synced, unlike Synchronized for contacts and Loaded for
			// reminders.
			Assert.Equal (SyncState.Synced, manager.Folders.SyncState);
			Assert.Equal (2, manager.Folders.Count);
			// GetOrAdd with a loaded id returns the existing folder.
			NoteFolder folder = manager.Folders.GetOrAdd ("F-NOTES");
			Assert.Equal ("Notes", folder.Title);
			Assert.Equal (SyncState.Synced, folder.Items.SyncState);
			NoteItem note = folder.Items [0];
			Assert.Equal (new[] { "Shopping", "Eggs, milk and flour", "alice@example.com" }, new[] { note.Title, note.Content, note.Author });
			Assert.Equal (new DateTime (2026, 12, 1, 8, 0, 0), note.AddedTime);
			Assert.Equal (new DateTime (2026, 12, 2, 18, 30, 0), note.ModifiedTime);

			byte[] expected = File.ReadAllBytes (Account.DataFile ("files/notes/list.txt"));
			var storage = new MemoryStorage ();
			Assert.True (note.Attachments [0].Get (storage, null, null).Wait ());
			Assert.Equal (expected, storage ["list.txt"]);
			// Open must stream the same bytes that Get stores.
			Assert.Equal (expected, Account.ReadAll (note.Attachments [0].Open (FileStreamAccess.Read, FileOptions.None)));
			// An attachment not on the server gives a null task, not a failed one.
			Assert.Null (new NoteAttachment (note, "draft.txt").Get (storage, null, null));
		}
	}
}
