/*
 * CalendarEvent holds one calendar entry of a CalendarManager, with its own reminder and attendee
 * lists, and Assign copies another ICalendarEvent into it field by field. CalendarEventList
 * creates, finds and loads events through the manager. It records each load result in its own sync
 * state and in the manager's Calendars list. CalendarReminderItem and CalendarAttendeeItem are
 * small records, each kept in a list that looks items up by id. New events, reminders and
 * attendees all draw their ids from a Random seeded by a fresh Guid hash.
 */
using System;
using System.Collections.Generic;
using ZALRELIN.Common;
using ZALRELIN.Device.Base;
using Calendar = ZALRELIN.Device.iCloudService.Calendar;
namespace ZALRELIN.Device.iCloudService
{
    partial class CalendarEvent : BaseCalendarEvent<BaseCalendarEventRecord>, ICalendarEvent
    {
        CalendarManager owner;
        CalendarReminderList reminders;
        CalendarAttendeeList attendees;

        public CalendarEvent(CalendarManager owner)
        {
            this.owner = owner;
            reminders = new CalendarReminderList();
            attendees = new CalendarAttendeeList();
            // Only this constructor assigns a random id. The record constructor keeps whatever id
            // the passed record already holds.
            this.Record.Id = new Random(System.Guid.NewGuid().GetHashCode()).Next();
        }
        public CalendarEvent(CalendarManager owner,BaseCalendarEventRecord record):base(record)
        {
            this.owner = owner;
            reminders = new CalendarReminderList();
            attendees = new CalendarAttendeeList();
        }

        public string Guid
        {
            get;
            set;
        }
        public string pGuid
        {
            get;
            set;
        }
        public string etag
        {
            get;
            set;
        }

        public void Assign(object src)
        {
            ICalendarEvent src2 = src as ICalendarEvent;
            if (src2 != null)
            {
                // Guid, pGuid and etag are not copied, so an assigned event keeps its own
                // identifiers while taking the source's Id and CalendarId.
                this.Id = src2.Id;
                this.CalendarId = src2.CalendarId;
                this.CalendarName = src2.CalendarName;
                this.Title = src2.Title;
                this.Place = src2.Place;
                this.Description = src2.Description;
                this.AllDay = src2.AllDay;
                this.StartTime = src2.StartTime;
                this.EndTime = src2.EndTime;
                this.Repeat = src2.Repeat;
                this.RepeatUntilTime = src2.RepeatUntilTime == DateTime.MinValue ? DateTime.MinValue :src2.RepeatUntilTime;
                this.AccountName = src2.AccountName;
                this.AccountType = src2.AccountType;
                this.Duration = src2.Duration;
                // HasAlarm follows the source's reminders, not its HasAlarm value. It is true only
                // when at least one reminder exists and false for a null or empty list.
                this.HasAlarm = src2.Reminders != null && src2.Reminders.Count > 0;
                this.IsTransparency = src2.IsTransparency;
                this.Notes = src2.Notes;
                this.Status = src2.Status;
                this.Visibility = src2.Visibility;
                this.Interval = src2.Interval;
                this.RepeatCount = src2.RepeatCount;
                this.OriginID = src2.OriginID;
                this.OriginDate = src2.OriginDate;
                // Reminders are read from a sorted copy, so the source list's order is untouched.
                // They are appended to this event's existing reminders, which are not cleared
                // first.
                if (src2.Reminders != null && src2.Reminders.Count > 0)
                {
                    List<ICalendarReminderItem> list = new List<ICalendarReminderItem>(src2.Reminders);
                    // Comparing y to x sorts by Minutes from largest to smallest.
                    list.Sort((x, y) =>
                    {
                        return y.Minutes.CompareTo(x.Minutes);
                    });
                    foreach (var item in list)
                    {
                        // Each value is multiplied by 60 before it is stored. For source reminders
                        // of 5, 30 and 10 minutes, the sorted order 30, 10, 5 adds 1800, 600 and
                        // 300.
                        this.reminders.Add(item.Minutes * 60);
                    }
                }
            }
        }

        public ICalendarReminderList Reminders
        {
            get { return this.reminders; }
        }
        public ICalendarAttendeeList Attendees
        {
            get { return this.attendees; }
        }
    }

    partial class CalendarEventList : DataItemList<CalendarEvent, ICalendarEvent>, ICalendarEventList
    {
        SyncState syncState;
        CalendarManager owner;
        internal CalendarEventList(CalendarManager owner)
        {
            this.owner = owner;
        }

        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.None; }
        }

        public SyncState SyncState
        {
            get { return this.syncState; }
            internal set { this.syncState = value; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Synchronization; }
        }
        ICalendarEvent ICalendarEventList.Add()
        {
            return this.Add();
        }

        public CalendarEvent Add()
        {
            CalendarEvent calendar_event =  new CalendarEvent(this.owner);
            this.Add(calendar_event);
            return calendar_event;
        }

        /// <summary>
        /// Matches by etag with ordinal string equality and returns the first event with that etag,
        /// or null when none matches.
        /// </summary>
        public CalendarEvent Find(string etag)
        {
            foreach (CalendarEvent item in this)
            {
                if (item.etag == etag)
                    return item;
            }
            return null;
        }

        ICalendarEvent ICalendarEventList.Find(int id)
        {
            return Find(id);
        }

        public CalendarEvent Find(int id)
        {
            foreach (CalendarEvent item in this)
            {
                if (item.Id == id)
                    return item;
            }
            return null;
        }

        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            // OnLoad runs before the caller's handler because it comes first in the combined
            // delegate.
            return this.owner.Load(this.OnLoad + completed, userState);
        }

        void OnLoad(object sender, SyncCompletedEventArgs e)
        {
            if (e.Result == SyncResult.Success)
                syncState = SyncState.Synchronized;
            else
                syncState = SyncState.Failed;
            // Besides this list, the manager's Calendars list receives the same Synchronized or
            // Failed state, so one event load updates both.
            this.owner.Calendars.SyncState = this.syncState;
        }

        public IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            // Forwards to the three-argument Save with null as the middle argument.
            return this.Save(completed, null, userState);
        }
    }

    class CalendarReminderItem : BaseReminderItem<BaseReminderItemRecord>, IMobileAssignable
    {
        public CalendarReminderItem(long minutes)
        {
            this.Record.id = new Random(Guid.NewGuid().GetHashCode()).Next();
            this.Record.minutes = minutes;
        }
        public void Assign(object src)
        {
            ICalendarReminderItem src2 = src as ICalendarReminderItem;
            if (src2 != null)
            {
                // Only Minutes is copied; the random id made in the constructor stays.
                this.Minutes = src2.Minutes;
            }
        }
    }
    class CalendarReminderList : DataItemList<CalendarReminderItem, ICalendarReminderItem>, ICalendarReminderList
    {
        public ICalendarReminderItem Add(long minutes)
        {
            CalendarReminderItem tmp = new CalendarReminderItem(minutes);
            // Stores the value as given; Assign passes each reminder's minutes times 60.
            base.Add(tmp);
            return tmp;
        }

        ICalendarReminderItem ICalendarReminderList.Find(int id)
        {
            return this.Find(id);
        }

        /// <summary>
        /// Each Find in these lists is a linear scan that returns the first item with the id, or
        /// null.
        /// </summary>
        public CalendarReminderItem Find(int id)
        {
            foreach (CalendarReminderItem item in this)
            {
                if (item.Id == id)
                    return item;
            }
            return null;
        }
    }

    class CalendarAttendeeItem : DataItem<CalendarAttendeeItem.AttendeeRecord>, ICalendarAttendeeItem
    {
        public class AttendeeRecord : DataRecord
        {
            /// <summary>
            /// 通讯录表id
            /// </summary>
            public int id;
            /// <summary>
            /// 姓名
            /// </summary>
            public string name;
            /// <summary>
            /// 电子邮件
            /// </summary>
            public string email;
        }

        public CalendarAttendeeItem(string name, string email)
        {
            this.Record.id = new Random(Guid.NewGuid().GetHashCode()).Next();
            this.Record.name = name;
            this.Record.email = email;
        }

        /// <summary>
        /// Id is read-only and fixed at construction, while Name and Email can be changed later.
        /// </summary>
        public int Id
        {
            get { return this.Record.id; }
        }

        public string Name
        {
            get { return this.Record.name; }
            set { this.Record.name = value; }
        }

        public string Email
        {
            get { return this.Record.email; }
            set { this.Record.email = value; }
        }
    }

    class CalendarAttendeeList : DataItemList<CalendarAttendeeItem, ICalendarAttendeeItem>, ICalendarAttendeeList
    {
        public ICalendarAttendeeItem Add(string name, string email)
        {
            // Each call creates a new attendee, even when the same name and email are already in
            // the list.
            CalendarAttendeeItem tmp = new CalendarAttendeeItem(name, email);
            this.Add(tmp);
            return tmp;
        }

        ICalendarAttendeeItem ICalendarAttendeeList.Find(int id)
        {
            return this.Find(id);
        }

        public CalendarAttendeeItem Find(int id)
        {
            foreach (CalendarAttendeeItem item in this)
            {
                if (item.Id == id)
                    return item;
            }
            return null;
        }
    }
}
