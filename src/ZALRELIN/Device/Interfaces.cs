using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ZALRELIN.Device
{
	public interface IDeviceConnection
	{
		IMobileDevice Device { get; }

		IAsyncTask Connect (SyncCompletedHandler completed, object userState);
	}

	public interface IMobileDevice
	{
		IContactManager ContactManager { get; }

		ICalendarManager CalendarManager { get; }

		INotesManager NotesManager { get; }

		IPhotoManager PhotoManager { get; }

		IReminderManager ReminderManager { get; }
	}

	public interface IMobileResManager
	{
		IAsyncTask Load (SyncCompletedHandler completed, object userState);
	}

	public interface IMobileSync
	{
		SyncState SyncState { get; }
	}

	public interface IMobileReadSync
	{
	}

	public interface IMobileWriteSync
	{
	}

	public interface IMobileResDBSize
	{
	}

	public interface IMobileListSync
	{
		IAsyncTask Save (SyncCompletedHandler completed, object userState);
	}

	public interface IMobileAssignable
	{
		void Assign (object src);
	}

	public interface IObjectIdKeyDataItem
	{
		object Id { get; }
	}

	public interface IRWIntIdKeyDataItem
	{
		int Id { get; set; }
	}

	/// <summary>
	/// The caller's storage: a download is written into the stream that Create returns.
	/// </summary>
	public interface IFileConsumer
	{
		Stream Create (string fileName);
	}

	public interface IFileProvider
	{
	}

	public interface IThumbnailFile
	{
		IAsyncTask Get (IFileConsumer storage, SyncCompletedHandler completed, object userState);

		Stream Open (FileStreamAccess mode, FileOptions options);

		IAsyncTask GetThumbnail (IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState);
	}

	public interface ISyncList<TI> : IEnumerable<TI>, IMobileResManager, IMobileSync
	{
		int Count { get; }
	}

	#region Contacts

	public interface IContactManager : IMobileResManager
	{
		IContactList Contacts { get; }

		IContactGroupList Groups { get; }

		IContactAccountList Accounts { get; }
	}

	public interface IContact
	{
		int Id { get; }

		string FullName { get; }

		string GivenName { get; set; }

		string MiddleName { get; set; }

		string FamilyName { get; set; }

		byte[] PictureData { get; }

		IContactGroupPropertyList Groups { get; }

		IContactNormalPropertyList Emails { get; }

		IContactNormalPropertyList PhoneNumbers { get; }

		IContactIMPropertyList IMAddresses { get; }

		IContactAddressPropertyList Addresses { get; }

		IContactOrganizationPropertyList Organizations { get; }

		IContactNormalPropertyList Websites { get; }

		IContactStringPropertyList NickNames { get; }

		IContactStringPropertyList Notes { get; }

		IContactDatePropertyList Dates { get; }

		IContactNormalPropertyList Sips { get; }
	}

	public interface IContact2
	{
		IContactNormalPropertyList RelatedNames { get; }

		IContactIMPropertyList SocialProfiles { get; }
	}

	public interface IContactList : ISyncList<IContact>, IMobileListSync
	{
		IContact Add ();

		IContact Add (string givenName, string middleName, string familyName);

		IContact Find (int id);

		IContact FindByNumber (string number);

		IContact FindByNumberOrEmail (string number);
	}

	public interface IContactGroup
	{
		int Id { get; }

		string Name { get; set; }

		ICollection<IContact> Members { get; }
	}

	public interface IContactGroupList : ISyncList<IContactGroup>, IMobileListSync
	{
		IContactGroup Add ();

		IContactGroup Add (string name);

		IContactGroup Find (string name);

		IContactGroup Find (int id);
	}

	public interface IContactAccount
	{
		string Name { get; }

		AccountKind Kind { get; }
	}

	public interface IContactAccountList : ISyncList<IContactAccount>
	{
	}

	public interface IContactPropertyLabel
	{
		int Id { get; }

		string Name { get; }

		string LabelName { get; }

		PropertyLabelType LabelType { get; }

		PropertyLabelKind Kind { get; }
	}

	public interface IContactPropertyLabelList
	{
		IContactPropertyLabel Add (int id, string labelName, string dispName, PropertyLabelType labelType, PropertyLabelKind kind);
	}

	public interface IContactProperty : IDataItem, ICloneable
	{
		int Id { get; set; }
	}

	public interface INamedProperty : IContactProperty
	{
		string Name { get; set; }
	}

	public interface IContactNormalProperty : INamedProperty
	{
		string Value { get; set; }
	}

	public interface IContactIMProperty : IContactNormalProperty
	{
		string ServiceProvider { get; }
	}

	public interface IContactStringProperty : IContactProperty
	{
		string Value { get; }
	}

	public interface IContactGroupProperty : IContactProperty
	{
		string Name { get; }
	}

	public interface IAddressProperty : INamedProperty
	{
	}

	public interface IOrganizationProperty : INamedProperty
	{
	}

	public interface IContactDateProperty : INamedProperty
	{
	}

	public interface IContactPropertyList<TI> : IEnumerable<TI>
	{
		int Count { get; }

		TI Add ();

		TI Find (int id);
	}

	public interface INamedPropertyList<TI> : IContactPropertyList<TI>
	{
		TI Add (string name);

		TI Add (int labelId);
	}

	public interface IContactGroupPropertyList : IContactPropertyList<IContactGroupProperty>
	{
	}

	public interface IContactNormalPropertyList : INamedPropertyList<IContactNormalProperty>
	{
	}

	public interface IContactIMPropertyList : INamedPropertyList<IContactIMProperty>
	{
	}

	public interface IContactAddressPropertyList : INamedPropertyList<IAddressProperty>
	{
	}

	public interface IContactOrganizationPropertyList : INamedPropertyList<IOrganizationProperty>
	{
	}

	public interface IContactDatePropertyList : INamedPropertyList<IContactDateProperty>
	{
	}

	public interface IContactStringPropertyList : IContactPropertyList<IContactStringProperty>
	{
	}

	#endregion

	#region Calendars

	public interface ICalendarManager : IMobileResManager
	{
		ICalendarList Calendars { get; }

		ICalendarEventList Events { get; }
	}

	public interface ICalendar : IMobileAssignable
	{
		int Id { get; }

		string Title { get; }
	}

	public interface ICalendarList : ISyncList<ICalendar>, IMobileListSync
	{
		ICalendar Add ();

		ICalendar Find (int id);
	}

	public interface ICalendarEvent : IMobileAssignable
	{
		int Id { get; }

		int CalendarId { get; }

		string CalendarName { get; }

		string Title { get; }

		string Place { get; }

		string Description { get; }

		bool AllDay { get; }

		DateTime StartTime { get; }

		DateTime EndTime { get; }

		RepeatType Repeat { get; }

		DateTime RepeatUntilTime { get; }

		string AccountName { get; }

		string AccountType { get; }

		string Duration { get; }

		bool IsTransparency { get; }

		string Notes { get; }

		int Status { get; }

		int Visibility { get; }

		int Interval { get; }

		int RepeatCount { get; }

		int OriginID { get; }

		DateTime OriginDate { get; }

		ICalendarReminderList Reminders { get; }

		ICalendarAttendeeList Attendees { get; }
	}

	public interface ICalendarEventList : ISyncList<ICalendarEvent>, IMobileListSync
	{
		ICalendarEvent Add ();

		ICalendarEvent Find (int id);
	}

	public interface ICalendarReminderItem
	{
		long Minutes { get; }
	}

	public interface ICalendarReminderList : IEnumerable<ICalendarReminderItem>
	{
		int Count { get; }

		ICalendarReminderItem Add (long minutes);

		ICalendarReminderItem Find (int id);
	}

	public interface ICalendarAttendeeItem
	{
		string Name { get; }

		string Email { get; }
	}

	public interface ICalendarAttendeeList : IEnumerable<ICalendarAttendeeItem>
	{
		ICalendarAttendeeItem Add (string name, string email);

		ICalendarAttendeeItem Find (int id);
	}

	#endregion

	#region Notes

	public interface INotesManager : IMobileResManager
	{
		INoteFolderList Folders { get; }
	}

	public interface INoteFolder
	{
		string Title { get; }

		INoteItemList Items { get; }
	}

	public interface INoteFolderList : ISyncList<INoteFolder>, IMobileListSync
	{
		INoteFolder Add (string folderName);
	}

	public interface INoteItem : IMobileAssignable
	{
		int Id { get; }

		string Title { get; }

		string Content { get; }

		string Author { get; }

		string Summary { get; }

		DateTime AddedTime { get; }

		DateTime ModifiedTime { get; }

		INoteAttachmentList Attachments { get; }
	}

	public interface INoteItemList : ISyncList<INoteItem>, IMobileListSync
	{
		INoteItem Add (string title, string content);

		INoteItem Find (int id);
	}

	public interface INoteAttachment : IThumbnailFile
	{
		int Id { get; }

		string FileName { get; }
	}

	public interface INoteAttachmentList : IEnumerable<INoteAttachment>, IMobileListSync
	{
		int Count { get; }

		INoteAttachment Add (string fileName);

		INoteAttachment Find (int id);
	}

	#endregion

	#region Photos

	public interface IPhotoManager : IMobileResManager
	{
		IPhotoFolderList Folders { get; }
	}

	public interface IPhotoFolder : IObjectIdKeyDataItem
	{
		string Title { get; }

		IPhotoList Items { get; }

		IAsyncTask GetThumbnail (IFileConsumer storage, Size resolution, SyncCompletedHandler completed, object userState);
	}

	public interface IPhotoFolderList : IEnumerable<IPhotoFolder>
	{
		IPhotoFolder CameraFolder { get; }

		IPhotoFolder Find (string path);
	}

	public interface IPhoto : IObjectIdKeyDataItem, IThumbnailFile, IMobileAssignable
	{
		string Title { get; }

		string FileName { get; }

		long Size { get; }

		MediaType MediaType { get; }

		DateTime AddedTime { get; }

		DateTime ModifiedTime { get; }

		Size Resolution { get; }

		double Latitude { get; }

		double Longitude { get; }

		MediaCategoryType Category { get; }
	}

	public interface IPhotoList : IEnumerable<IPhoto>
	{
		int Count { get; }

		IPhoto Add (string destFileName);

		IPhoto Add (string destFileName, MediaType mediaType, DateTime createTime, DateTime modifiedTime);

		IPhoto Find (object id);
	}

	#endregion

	#region Reminders

	public interface IReminderManager : ISyncList<IReminder>
	{
		IReminder Add (string title, DateTime dueTime);

		IReminder Find (int id);
	}

	public interface IReminder : IRWIntIdKeyDataItem, IMobileAssignable
	{
		string Title { get; }

		string Description { get; }

		DateTime AddedTime { get; }

		DateTime ModifiedTime { get; }

		DateTime DueTime { get; }

		int Priority { get; }

		string List { get; }

		string Location { get; }

		string LocationTitle { get; }

		RepeatType Repeat { get; }

		int RepeatInterval { get; }

		int RepeatWeekOfMonth { get; }

		int RepeatWeekDay { get; }

		int RepeatDays { get; }

		DateTime EndRepeatTime { get; }
	}

	#endregion
}
