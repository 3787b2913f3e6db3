/*
 * Holds the contacts of a ContactManager, creates new ones, and finds contacts by id, contact id,
 * phone number or email. Loading is handed to the manager without a local callback, because the
 * manager's worker sets this list's internal sync state itself. New contacts get a random id and
 * are added at once. The name overload turns empty names into null.
 */
using System;
using ZALRELIN.Device.Base;
using ZALRELIN.Common;
using WUL.Localization;

namespace ZALRELIN.Device.iCloudService
{
    partial class ContactList : DataItemList<Contact, IContact>, IContactList
    {
        private ContactManager owner;
        private iCloudServiceDevice device;

        /// <summary>
        /// Internal so ContactManager can set it during a load. It moves through Synchronizing to
        /// Synchronized or Failed.
        /// </summary>
        internal SyncState syncState = SyncState.NotSynchronized;
        internal ContactList(ContactManager owner, iCloudServiceDevice device)
        {
            this.owner = owner;
            this.device = device;
        }
        #region IMobileListSync 成员

        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            // Returns the manager's task and passes the caller's handler straight through.
            return this.owner.Load(completed, userState);
        }

        public IAsyncTask Save(SyncCompletedHandler callback, object userState)
        {
            return this.Save(callback, null, userState);
        }
        #endregion

        public IContact FindByNumber(string number)
        {
            // Scans from the last contact back, so when several contacts share a number the one
            // nearest the end is returned. FindByNumberOrEmail scans forward and returns the first
            // instead.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                Contact c = this[i];
                foreach (IContactNormalProperty proper in c.PhoneNumbers)
                {
                    if (PhoneNumberUtils.compare(proper.Value, number, false))
                    {
                        return c;
                    }
                }
            }
            return null;
        }
        public static bool IsEmail(string number)
        {
            // Any non-empty text containing @ counts as an email, so "a@" is treated as one, while
            // null or empty text is not.
            if (!string.IsNullOrEmpty(number) && number.Contains("@"))
            {
                return true;
            }
            return false;
        }
        public IContact FindByNumberOrEmail(string number)
        {
            if (IsEmail(number))
            {
                for (int i = 0; i < this.Count; i++)
                {
                    Contact c = this[i];
                    foreach (IContactNormalProperty proper in c.Emails)
                    {
                        if (string.Equals(proper.Value, number, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return c;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.Count; i++)
                {
                    Contact c = this[i];
                    foreach (IContactNormalProperty proper in c.PhoneNumbers)
                    {
                        if (PhoneNumberUtils.compare(proper.Value, number, false))
                        {
                            return c;
                        }
                    }
                }
            }
            return null;
        }


        IContact IContactList.Find(int id)
        {
            return this.Find(id);
        }

        public Contact Find(string contactId)
        {
            foreach (Contact i in this)
            {
                // Contact ids are compared with ordinal string equality, so case matters here.
                if (i.ContactId == contactId)
                    return i;
            }
            return null;
        }

        public Contact Find(int id)
        {
            foreach (Contact i in this)
            {
                if (i.Id == id)
                    return i;
            }
            return null;
        }

        public IContact Add()
        {
            Contact entity = new Contact(this.owner);
            // The id comes from a Random seeded by a fresh Guid hash, giving a value from 0 to
            // int.MaxValue - 1.
            entity.Id = new Random(Guid.NewGuid().GetHashCode()).Next();
            Add(entity);
            return entity;
        }

        public IContact Add(string givenName, string middleName, string familyName)
        {
            IContact result = this.Add();
            // Empty or null names are stored as null. For ("Ann", "", null), the contact gets
            // GivenName "Ann" and null middle and family names.
            if (string.IsNullOrEmpty(givenName))
            {
                result.GivenName = null;
            }
            else
            {
                result.GivenName = givenName;
            }
            if (string.IsNullOrEmpty(middleName))
            {
                result.MiddleName = null;
            }
            else
            {
                result.MiddleName = middleName;
            }
            if (string.IsNullOrEmpty(familyName))
            {
                result.FamilyName = null;
            }
            else
            {
                result.FamilyName = familyName;
            }
            return result;
        }

        public ContactManager Owner
        {
            get { return this.owner; }
        }

        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.None; }
        }

        public SyncState SyncState
        {
            get { return this.syncState; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Synchronization; }
        }
    }
}
