/*
 * Wraps a reminder record for a ReminderManager. A new reminder gets a random integer id and
 * priority 0. The title and due-time constructor also stamps both added and modified time with the
 * same current local time. Reminders read from storage keep the record they are given. Assign
 * copies the editable fields from another IReminder, and the explicit IRWIntIdKeyDataItem.Id
 * forwards to the inherited Id.
 */
using System;
using System.Collections.Generic;

using Microsoft.Win32;

using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.iCloudService
{
    class Reminder : BaseReminder<BaseReminderRecord>, IReminder
    {
        private ReminderManager owner;

        public Reminder(ReminderManager owner)
        {
            this.owner = owner;

            // Random is seeded from a new GUID's hash code, so each reminder gets its own seed.
            // Next returns a value from 0 to Int32.MaxValue - 1.
            this.Record.id = new Random(Guid.NewGuid().GetHashCode()).Next();
            this.Priority = 0;
        }

        internal Reminder(ReminderManager owner, string title, DateTime dueTime)
            : this(owner)
        {
            this.Title = title;
            this.DueTime = dueTime;
            // Added and modified times get one shared value from DateTime.Now, which is local
            // time.
            this.AddedTime = this.ModifiedTime = DateTime.Now;
        }

        /// <summary>
        /// Used for stored reminders. It does not chain to the owner-only constructor, so the
        /// record's own id and priority are kept.
        /// </summary>
        internal Reminder(ReminderManager owner, BaseReminderRecord record)
            : base(record)
        {
            this.owner = owner;
        }

        #region IReminder 成员

        /// <summary>
        /// Any source that is not an IReminder leaves this reminder unchanged. The id is not
        /// copied, so the target keeps its own identity.
        /// </summary>
        public void Assign(object src)
        {
            IReminder reminder = src as IReminder;
            if (reminder != null)
            {
                this.Title = reminder.Title;
                this.Description = reminder.Description;
                this.AddedTime = reminder.AddedTime;
                this.ModifiedTime = reminder.ModifiedTime;
                this.DueTime = reminder.DueTime;
                this.Priority = reminder.Priority;
                this.List = reminder.List;
                this.Location = reminder.Location;
                this.LocationTitle = reminder.LocationTitle;
                this.Repeat = reminder.Repeat;
                this.RepeatInterval = reminder.RepeatInterval;
                this.RepeatWeekOfMonth = reminder.RepeatWeekOfMonth;
                this.RepeatWeekDay = reminder.RepeatWeekDay;
                this.RepeatDays = reminder.RepeatDays;
                this.EndRepeatTime = reminder.EndRepeatTime;
            }
        }

        #endregion

        public ReminderManager Owner
        {
            get
            {
                return this.owner;
            }
        }

        /// <summary>
        /// Explicit implementation that forwards both get and set to the inherited Id, so writes
        /// through the interface change the same value.
        /// </summary>
        int IRWIntIdKeyDataItem.Id 
        { 
            get { return this.Id; }
            set 
            { 
                this.Id = value; 
            } 
        }
    }
}
