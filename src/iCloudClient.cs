using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Base.Photos;

namespace ZALRELIN.Device.iCloudService
{
	/// <summary>
	/// Talks to the iCloud web service in one cookie session. Every request carries
	/// iCloudConfig.RequestParameter as query parameters; a service error becomes an exception
	/// with the service's message, which fails the task that made the request.
	/// </summary>
	class iCloudClient
	{
		private readonly Uri serviceUrl;
		/// <summary>
		/// One handler and cookie container for every request, so the session cookie set at sign-in
		/// goes out with each later request.
		/// </summary>
		private readonly HttpClient http = new HttpClient (new HttpClientHandler { CookieContainer = new CookieContainer () });

		internal iCloudClient (string serviceUrl)
		{
			this.serviceUrl = new Uri (serviceUrl.TrimEnd ('/') + "/");
		}

		public string AccountName { get; private set; }

		public bool Requires2sa { get; private set; }

		internal static AsyncTask NewTask (Action work, SyncCompletedHandler completed, object userState)
		{
			// The task's result is true once work returns; an exception from work fails the task
			// instead.
			return new AsyncTask ((task, arg) => {
				work ();
				return true;
			}, null, completed, userState);
		}

		internal static IAsyncTask Start (Action work, SyncCompletedHandler completed, object userState)
		{
			// NewTask leaves the task unstarted for its caller; Start starts it before returning
			// it.
			AsyncTask task = NewTask (work, completed, userState);
			task.Start ();
			return task;
		}

		#region Requests

		/// <summary>
		/// A relative URL is resolved against the service URL.
		/// </summary>
		internal string Resolve (string url)
		{
			// Null or empty stays as it is, so a record without a URL keeps none. An absolute URL
			// comes back unchanged.
			return string.IsNullOrEmpty (url) ? url : new Uri (serviceUrl, url).ToString ();
		}

		private HttpResponseMessage Send (HttpMethod method, string url, JObject body)
		{
			// Names and values are escaped, and the query is rebuilt for every request from the
			// current RequestParameter.
			string query = string.Join ("&", iCloudConfig.RequestParameter.Select (p => Uri.EscapeDataString (p.Name) + "=" + Uri.EscapeDataString (p.Value)));
			string target = Resolve (url);
			// A target that already has a query gets the parameters after "&": "files/a.jpg?v=2"
			// becomes "files/a.jpg?v=2&name=value".
			var request = new HttpRequestMessage (method, target + (target.Contains ("?") ? "&" : "?") + query);
			if (body != null)
				request.Content = new StringContent (body.ToString (), Encoding.UTF8, "application/json");
			// Synchronous, so it blocks the task thread that called it.
			return http.Send (request);
		}

		private HttpResponseMessage SendChecked (HttpMethod method, string url, JObject body)
		{
			HttpResponseMessage response = Send (method, url, body);
			if (response.IsSuccessStatusCode)
				return response;
			// The reason phrase is kept when the body is not a JSON object or has no "error".
			string message = response.ReasonPhrase;
			using (response) {
				try {
					message = (string) JObject.Parse (response.Content.ReadAsStringAsync ().Result) ["error"] ?? message;
				} catch (JsonException) {
				}
			}
			throw new WebException (message);
		}

		private JObject Json (HttpMethod method, string path, JObject body)
		{
			using (HttpResponseMessage response = SendChecked (method, path, body))
				return JObject.Parse (response.Content.ReadAsStringAsync ().Result);
		}

		internal JObject Post (string path, JObject body)
		{
			return Json (HttpMethod.Post, path, body);
		}

		private JObject Get (string path)
		{
			return Json (HttpMethod.Get, path, null);
		}

		/// <summary>
		/// The response is left open so the stream stays readable, and whoever receives the stream
		/// must dispose it.
		/// </summary>
		internal Stream Download (string url)
		{
			return SendChecked (HttpMethod.Get, url, null).Content.ReadAsStream ();
		}

		internal bool Exists (string url)
		{
			// A failure status gives false, not an exception.
			using (HttpResponseMessage response = Send (HttpMethod.Head, url, null))
				return response.IsSuccessStatusCode;
		}

		#endregion

		#region Sign-in

		internal void SignIn (string appleId, string password)
		{
			// A missing "requires2sa" makes the bool cast throw, which fails the sign-in.
			JObject account = Post ("signin", new JObject { { "appleId", appleId }, { "password", password } });
			AccountName = (string) account ["accountName"];
			Requires2sa = (bool) account ["requires2sa"];
		}

		internal void ValidateVerificationCode (string code)
		{
			Post ("2sv/validate", new JObject { { "code", code } });
			// Cleared only after Post returns, because a rejected code throws first.
			Requires2sa = false;
		}

		#endregion

		#region Loads

		private static IEnumerable<T> Records<T> (JToken items)
		{
			// A missing key gives no records, so these lists are optional in the data.
			return (items ?? new JArray ()).Select (item => item.ToObject<T> ());
		}

		private static void Accept<T, TI> (DataItemList<T, TI> list, T item) where T : class, IDataItem, TI
		{
			list.ListAdd (item);
			item.AcceptChanges ();
		}

		public AsyncTask LoadContacts (ContactManager manager)
		{
			return NewTask (() => {
				JObject data = Get ("contacts");
				var labels = (ContactPropertyLabelList) manager.Labels;
				var contacts = new List<Contact> ();
				// Unlike the per-contact lists, "contacts" and "groups" must be present: a foreach
				// over a missing key throws and fails the load.
				foreach (JToken item in data ["contacts"]) {
					var record = item.ToObject<ContactRecord> ();
					record.picture = Resolve (record.picture);
					var contact = new Contact (manager, record) { ContactId = (string) item ["contactId"] };
					AddNamed (labels, item ["phones"], contact.PhoneNumbers, (ContactRecord.NormalPropertyRecord r) => new Contact.NormalProperty (r), PropertyLabelType.Phone);
					AddNamed (labels, item ["emails"], contact.Emails, (ContactRecord.NormalPropertyRecord r) => new Contact.NormalProperty (r), PropertyLabelType.Email);
					AddNamed (labels, item ["urls"], contact.Websites, (ContactRecord.NormalPropertyRecord r) => new Contact.NormalProperty (r), PropertyLabelType.Url);
					AddNamed (labels, item ["relatedNames"], contact.RelatedNames, (ContactRecord.NormalPropertyRecord r) => new Contact.NormalProperty (r), PropertyLabelType.RelatedName);
					AddNamed (labels, item ["addresses"], contact.Addresses, (ContactRecord.AddressPropertyRecord r) => new Contact.AddressProperty (r), PropertyLabelType.Address);
					AddNamed (labels, item ["dates"], contact.Dates, (ContactRecord.DatePropertyRecord r) => new Contact.DateProperty (r), PropertyLabelType.Date);
					AddIMs (item ["ims"], contact.IMAddresses);
					AddIMs (item ["profiles"], contact.SocialProfiles);
					contacts.Add (contact);
				}
				// Every contact is built before the groups, so membership can be matched by
				// ContactId; a member id that matches no contact is skipped.
				foreach (JToken item in data ["groups"]) {
					var group = new ContactGroup (manager, item.ToObject<GroupRecord> ()) { GroupId = (string) item ["groupId"] };
					foreach (Contact member in contacts.Where (c => group.MemberIds.Contains (c.ContactId)))
						Accept (member.Groups, new Contact.GroupProperty (member) { GroupId = group.Id });
					Accept (manager.Groups, group);
				}
				foreach (Contact contact in contacts)
					Accept (manager.Contacts, contact);
			}, null, null);
		}

		/// <summary>
		/// A property's type is a label name, stored as the label's id; a custom label is kept by
		/// its own name as a user label.
		/// </summary>
		private static void AddNamed<TRecord, T, TI> (ContactPropertyLabelList labels, JToken items, DataItemList<T, TI> list, Func<TRecord, T> create, PropertyLabelType type)
			where TRecord : ContactRecord.NamedPropertyRecord where T : class, IDataItem, TI
		{
			foreach (TRecord record in Records<TRecord> (items)) {
				var normal = record as ContactRecord.NormalPropertyRecord;
				// A custom label's own name wins; otherwise the type is looked up among system and
				// user labels, and an unknown type is stored as OTHER's id.
				IContactPropertyLabel custom = normal != null ? labels.CheckAdd (normal, type) : labels.CheckAdd (record.label, type);
				IContactPropertyLabel label = labels.Find (record.type, type, PropertyLabelKind.System | PropertyLabelKind.User);
				record.name = custom != null ? custom.LabelName : ((int) (label == null ? PropertyLabelId.OTHER : (PropertyLabelId) label.Id)).ToString ();
				Accept (list, create (record));
			}
		}

		private static void AddIMs (JToken items, Contact.IMPropertyList list)
		{
			foreach (var record in Records<ContactRecord.IMAddressPropertyRecord> (items)) {
				var property = new Contact.IMAddressProperty (record);
				property.ParseLabel (record.type, record.label, record.service);
				Accept (list, property);
			}
		}

		public AsyncTask LoadCalendarEvents (CalendarManager manager)
		{
			return NewTask (() => {
				JObject data = Get ("calendars");
				foreach (JToken item in data ["calendars"])
					Accept (manager.Calendars, new Calendar (manager, item.ToObject<CalendarEntityRecord> ()) { Guid = (string) item ["guid"] });
				// Events are held back from the manager until the alarms and recurrences below are
				// attached.
				var events = new List<CalendarEvent> ();
				foreach (JToken item in data ["events"]) {
					var record = item.ToObject<CalendarEventRecord> ();
					// The first calendar key names the owner, so calendars have to be loaded
					// first.
					Calendar calendar = manager.Calendars.Find (record.calendar [0]);
					var calendarEvent = new CalendarEvent (manager, new BaseCalendarEventRecord {
						Id = record.Id, calendarId = calendar.Id, calendarName = calendar.Title, title = record.summary,
						place = record.location, description = record.description, allDay = record.allday != 0,
						startTime = record.startdate, endTime = record.enddate, timeZone = record.timezone,
						accountName = calendar.AccountName, accountType = calendar.AccountType
					}) { Guid = (string) item ["guid"], etag = (string) item ["etag"] };
					foreach (JToken attendee in item ["attendees"] ?? new JArray ())
						calendarEvent.Attendees.Add ((string) attendee ["name"], (string) attendee ["email"]);
					events.Add (calendarEvent);
				}
				foreach (var alarm in Records<CalendarDisplayAlarmRecord> (data ["alarms"])) {
					// An alarm or recurrence whose owner matches no event makes First throw, which
					// fails the whole load.
					CalendarEvent calendarEvent = events.First (e => e.Guid == alarm.owner [0]);
					calendarEvent.Reminders.Add (alarm.triggerduration);
					calendarEvent.HasAlarm = true;
				}
				foreach (var recurrence in Records<CalendarRecurrenceRecord> (data ["recurrences"])) {
					CalendarEvent calendarEvent = events.First (e => e.Guid == recurrence.owner [0]);
					// Case is ignored, so "weekly" gives RepeatType.Weekly; an unknown name
					// throws.
					calendarEvent.Repeat = (RepeatType) Enum.Parse (typeof (RepeatType), recurrence.frequency, true);
					calendarEvent.Interval = recurrence.interval;
					// No "until" is stored as DateTime.MinValue.
					calendarEvent.RepeatUntilTime = recurrence.until ?? DateTime.MinValue;
				}
				foreach (CalendarEvent calendarEvent in events)
					Accept (manager.Events, calendarEvent);
			}, null, null);
		}

		/// <summary>
		/// A note's Content is base64 of its protobuf Document; the note gets the document's text.
		/// </summary>
		public AsyncTask LoadNotes (NotesManager manager)
		{
			return NewTask (() => {
				JObject data = Get ("notes");
				foreach (JToken item in data ["folders"]) {
					// Folders are keyed by recordName. A note that names an unlisted folder gets a
					// new folder with no title.
					NoteFolder folder = manager.Folders.GetOrAdd ((string) item ["recordName"]);
					folder.Title = (string) item ["title"];
					folder.AcceptChanges ();
				}
				foreach (JToken item in data ["notes"]) {
					var record = item.ToObject<NoteEntityRecord> ();
					// Content that is not valid base64 throws FormatException and fails the load.
					using (var content = new MemoryStream (Convert.FromBase64String (record.Content)))
						record.Content = ProtoBuf.Serializer.Deserialize<Document> (content).version.data.@string;
					NoteFolder folder = manager.Folders.GetOrAdd ((string) item ["folder"]);
					var note = new NoteItem (folder, record);
					foreach (JToken attachment in item ["attachments"] ?? new JArray ())
						Accept (note.Attachments, new NoteAttachment (note, (string) attachment ["fileName"]) { DownloadURL = Resolve ((string) attachment ["url"]) });
					Accept (folder.Items, note);
				}
			}, null, null);
		}

		/// <summary>
		/// A camera photo goes into the camera folder, any other into the library; an album holds
		/// its own items of the photos it names.
		/// </summary>
		public AsyncTask LoadPhotos (PhotoManager manager)
		{
			return NewTask (() => {
				JObject data = Get ("photos");
				var photos = new Dictionary<string, Photo> ();
				foreach (JToken item in data ["photos"]) {
					var record = item.ToObject<IOSPhotoRecord> ();
					// "camera" is required: a missing flag makes the cast throw.
					Photo photo = (bool) item ["camera"] ? new CamPhoto (manager.Folders.CameraFolder, record) : new Photo (manager.Folders.LibraryFolder, record);
					photo.DownloadURL = Resolve ((string) item ["url"]);
					Accept (photo.Folder.Items, photo);
					// A repeated UID keeps the last photo in the map, but both stay in their
					// folder.
					photos [photo.UID] = photo;
				}
				foreach (JToken item in data ["albums"]) {
					var album = new PhotoFolder (manager, new IOSPhotoFolderRecord (manager.CreateNewPhotoId (), (string) item ["uid"],
						(string) item ["title"], MediaFolderCategory.Album, AlbumType.Normal) { keyPhotoId = (string) item ["keyPhotoId"] });
					// Each album item is a new Photo that shares the library photo's record and
					// URL; a UID with no photo throws KeyNotFoundException.
					foreach (string uid in item ["photos"])
						Accept (album.Items, new Photo (album, photos [uid].Record) { DownloadURL = photos [uid].DownloadURL });
					Accept (manager.Folders, album);
				}
			}, null, null);
		}

		public AsyncTask LoadReminders (ReminderManager manager)
		{
			return NewTask (() => {
				foreach (var record in Records<BaseReminderRecord> (Get ("reminders") ["reminders"]))
					Accept (manager, new Reminder (manager, record));
			}, null, null);
		}

		#endregion
	}
}
