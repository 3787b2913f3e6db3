/*
 * Calendar wraps one calendar record tied to a CalendarManager and gets a random id when it is
 * created. CalendarList holds these calendars, creates new ones bound to the same manager, and
 * finds them by Guid or id. Loading goes through the manager. The list's OnLoad is combined ahead
 * of the caller's handler, so the sync result is recorded before the caller is notified. Reset
 * removes every item and marks the list not synchronized.
 */
using System;
using ZALRELIN.Common;
using ZALRELIN.Device.Base;
namespace ZALRELIN.Device.iCloudService
{
    partial class Calendar : BaseCalendar<BaseCalendarRecord>, ICalendar
    {
        CalendarManager owner;
        public Calendar(CalendarManager owner)
        {
            this.owner = owner;
            // Seeding Random from a fresh Guid hash gives each calendar a different seed, and
            // Next() yields a value from 0 to int.MaxValue - 1.
            this.Record.id = new Random(System.Guid.NewGuid().GetHashCode()).Next();
        }

        /// <summary>
        /// The chained constructor first sets a random id, which record.Id then replaces. The
        /// record's title fills both Title and AccountName, and AccountType is fixed to LOCAL.
        /// </summary>
        internal Calendar(CalendarManager owner, CalendarEntityRecord record)
            : this(owner)
        {
            this.owner = owner;
            this.Id = record.Id;
            this.Title = record.title;

            this.AccountName = record.title;
            this.AccountType = "LOCAL";

            this.IsLocal = true;
            this.IsReminder = false;
        }

        internal Calendar(CalendarManager owner, BaseCalendarRecord record)
            : this(owner)
        {
            // Replacing Record discards the record that got the random id in the chained
            // constructor, so the id now comes from the given record.
            this.Record = record;
        }

        public string Guid
        {
            get;
            set;
        }

        public bool IsLocal
        {
            get;
            set;
        }

        public bool IsReminder
        {
            get;
            set;
        }

        public void Assign(object src)
        {
            ICalendar src2 = src as ICalendar;
            if (src2 != null)
            {
                this.Id = src2.Id;
                this.Title = src2.Title;
                // Guid is copied only when the source is this concrete Calendar type. A source
                // that is not an ICalendar leaves this object unchanged.
                if(src is Calendar)
                {
                    this.Guid = (src as Calendar).Guid;
                }
            }
        }
    }

    partial class CalendarList : DataItemList<Calendar, ICalendar>, ICalendarList
    {
        CalendarManager owner;
        internal CalendarList(CalendarManager owner)
        {
            this.owner = owner;
        }

        internal void Reset()
        {
            this.syncState = SyncState.NotSynchronized;
            this.ListClear();
        }


        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.None; }
        }

        private SyncState syncState;
        public SyncState SyncState
        {
            get { return this.syncState; }
            internal set { this.syncState = value; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Synchronization; }
        }

        ICalendar ICalendarList.Add()
        {
            return this.Add();
        }

        public Calendar Add()
        {
            Calendar calendar_entity = new Calendar(this.owner);
            this.Add(calendar_entity);
            return calendar_entity;
        }

        public Calendar Find(string guid)
        {
            foreach (Calendar item in this)
            {
                if (item.Guid == guid)
                    return item;
            }
            return null;
        }
        public ICalendar Find(int id)
        {
            foreach (Calendar item in this)
            {
                if (item.Id == id)
                    return item;
            }
            return null;
        }

        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            // In the combined delegate OnLoad runs before completed. If completed is null, only
            // OnLoad runs.
            return this.owner.Load(this.OnLoad + completed, userState);
        }

        void OnLoad(object sender, SyncCompletedEventArgs e)
        {
            if (e.Result == SyncResult.Success)
                syncState = SyncState.Synchronized;
            else
                syncState = SyncState.Failed;
            // The same outcome is written to the manager's Events list, so that list reads as
            // synchronized or failed along with this one.
            this.owner.Events.SyncState = this.syncState;
        }

        public IAsyncTask Save(SyncCompletedHandler completed, object userState)
        {
            return this.Save(completed, null, userState);
        }
    }
}
