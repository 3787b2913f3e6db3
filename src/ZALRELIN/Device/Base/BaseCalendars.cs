using System;

namespace ZALRELIN.Device.Base
{
	public class BaseCalendarRecord : DataRecord
	{
		public int id;
		public string title;
		public string accountName;
		public string accountType;
	}

	public class BaseCalendar<TRecord> : DataItem<TRecord> where TRecord : BaseCalendarRecord, new()
	{
		public int Id {
			get { return Record.id; }
			set { Record.id = value; }
		}

		public string Title {
			get { return Record.title; }
			set { Record.title = value; }
		}

		public string AccountName {
			get { return Record.accountName; }
			set { Record.accountName = value; }
		}

		public string AccountType {
			get { return Record.accountType; }
			set { Record.accountType = value; }
		}
	}

	public class BaseCalendarEventRecord : DataRecord
	{
		public int Id;
		public int calendarId;
		public string calendarName;
		public string title;
		public string place;
		public string description;
		public bool allDay;
		public DateTime startTime;
		public DateTime endTime;
		public string timeZone;
		public RepeatType repeat;
		public int interval;
		public int repeatCount;
		public DateTime repeatUntilTime;
		public string accountName;
		public string accountType;
		public string duration;
		public bool hasAlarm;
		public bool isTransparency;
		public string notes;
		public int status;
		public int visibility;
		public int originId;
		public DateTime originDate;
	}

	public class BaseCalendarEvent<TRecord> : DataItem<TRecord> where TRecord : BaseCalendarEventRecord, new()
	{
		public BaseCalendarEvent ()
		{
		}

		public BaseCalendarEvent (TRecord record)
			: base (record)
		{
		}

		public int Id {
			get { return Record.Id; }
			set { Record.Id = value; }
		}

		public int CalendarId {
			get { return Record.calendarId; }
			set { Record.calendarId = value; }
		}

		public string CalendarName {
			get { return Record.calendarName; }
			set { Record.calendarName = value; }
		}

		public string Title {
			get { return Record.title; }
			set { Record.title = value; }
		}

		public string Place {
			get { return Record.place; }
			set { Record.place = value; }
		}

		public string Description {
			get { return Record.description; }
			set { Record.description = value; }
		}

		public bool AllDay {
			get { return Record.allDay; }
			set { Record.allDay = value; }
		}

		public DateTime StartTime {
			get { return Record.startTime; }
			set { Record.startTime = value; }
		}

		public DateTime EndTime {
			get { return Record.endTime; }
			set { Record.endTime = value; }
		}

		public string TimeZone {
			get { return Record.timeZone; }
			set { Record.timeZone = value; }
		}

		public RepeatType Repeat {
			get { return Record.repeat; }
			set { Record.repeat = value; }
		}

		public int Interval {
			get { return Record.interval; }
			set { Record.interval = value; }
		}

		public int RepeatCount {
			get { return Record.repeatCount; }
			set { Record.repeatCount = value; }
		}

		public DateTime RepeatUntilTime {
			get { return Record.repeatUntilTime; }
			set { Record.repeatUntilTime = value; }
		}

		public string AccountName {
			get { return Record.accountName; }
			set { Record.accountName = value; }
		}

		public string AccountType {
			get { return Record.accountType; }
			set { Record.accountType = value; }
		}

		public string Duration {
			get { return Record.duration; }
			set { Record.duration = value; }
		}

		public bool HasAlarm {
			get { return Record.hasAlarm; }
			set { Record.hasAlarm = value; }
		}

		public bool IsTransparency {
			get { return Record.isTransparency; }
			set { Record.isTransparency = value; }
		}

		public string Notes {
			get { return Record.notes; }
			set { Record.notes = value; }
		}

		public int Status {
			get { return Record.status; }
			set { Record.status = value; }
		}

		public int Visibility {
			get { return Record.visibility; }
			set { Record.visibility = value; }
		}

		public int OriginID {
			get { return Record.originId; }
			set { Record.originId = value; }
		}

		public DateTime OriginDate {
			get { return Record.originDate; }
			set { Record.originDate = value; }
		}
	}

	public class BaseReminderItemRecord : DataRecord
	{
		public int id;
		public long minutes;
	}

	public class BaseReminderItem<TRecord> : DataItem<TRecord>, ICalendarReminderItem where TRecord : BaseReminderItemRecord, new()
	{
		public int Id {
			get { return Record.id; }
		}

		public long Minutes {
			get { return Record.minutes; }
			set { Record.minutes = value; }
		}
	}

	public class BaseReminderRecord : DataRecord
	{
		public int id;
		public string title;
		public string description;
		public DateTime addedTime;
		public DateTime modifiedTime;
		public DateTime dueTime;
		public int priority;
		public string list;
		public string location;
		public string locationTitle;
		public RepeatType repeat;
		public int repeatInterval;
		public int repeatWeekOfMonth;
		public int repeatWeekDay;
		public int repeatDays;
		public DateTime endRepeatTime;
	}

	public class BaseReminder<TRecord> : DataItem<TRecord> where TRecord : BaseReminderRecord, new()
	{
		public BaseReminder ()
		{
		}

		public BaseReminder (TRecord record)
			: base (record)
		{
		}

		public int Id {
			get { return Record.id; }
			set { Record.id = value; }
		}

		public string Title {
			get { return Record.title; }
			set { Record.title = value; }
		}

		public string Description {
			get { return Record.description; }
			set { Record.description = value; }
		}

		public DateTime AddedTime {
			get { return Record.addedTime; }
			set { Record.addedTime = value; }
		}

		public DateTime ModifiedTime {
			get { return Record.modifiedTime; }
			set { Record.modifiedTime = value; }
		}

		public DateTime DueTime {
			get { return Record.dueTime; }
			set { Record.dueTime = value; }
		}

		public int Priority {
			get { return Record.priority; }
			set { Record.priority = value; }
		}

		public string List {
			get { return Record.list; }
			set { Record.list = value; }
		}

		public string Location {
			get { return Record.location; }
			set { Record.location = value; }
		}

		public string LocationTitle {
			get { return Record.locationTitle; }
			set { Record.locationTitle = value; }
		}

		public RepeatType Repeat {
			get { return Record.repeat; }
			set { Record.repeat = value; }
		}

		public int RepeatInterval {
			get { return Record.repeatInterval; }
			set { Record.repeatInterval = value; }
		}

		public int RepeatWeekOfMonth {
			get { return Record.repeatWeekOfMonth; }
			set { Record.repeatWeekOfMonth = value; }
		}

		public int RepeatWeekDay {
			get { return Record.repeatWeekDay; }
			set { Record.repeatWeekDay = value; }
		}

		public int RepeatDays {
			get { return Record.repeatDays; }
			set { Record.repeatDays = value; }
		}

		public DateTime EndRepeatTime {
			get { return Record.endRepeatTime; }
			set { Record.endRepeatTime = value; }
		}
	}
}
