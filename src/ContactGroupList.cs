/*
 * Holds the contact groups of a ContactManager and provides ids and lookups for them. Loading is
 * delegated to the manager, whose worker clears groups and contacts before reloading. This list's
 * OnLoad runs first in the combined callback and records success or failure as its sync state. A
 * new group gets the first free id at or above Count plus one.
 */
using ZALRELIN.Device.Base;
using ZALRELIN.Common;

namespace ZALRELIN.Device.iCloudService
{
    partial class ContactGroupList : DataItemList<ContactGroup, IContactGroup>, IContactGroupList
    {
        private ContactManager owner;
        private iCloudServiceDevice device;
        private SyncState syncState = SyncState.NotSynchronized;
        internal ContactGroupList(ContactManager owner)
        {
            this.owner = owner;
            this.device = owner.Device;
        }


        #region IContactGroupList 成员

        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            // Loading groups goes through the manager's contact load, which also empties and
            // reloads the contact list.
            return this.owner.Load(this.OnLoad + callback, userState);
        }

        void OnLoad(object sender, SyncCompletedEventArgs e)
        {
            if (e.Result == SyncResult.Success)
                this.syncState = SyncState.Synchronized;
            else
                this.syncState = SyncState.Failed;
        }

        public IAsyncTask Save(SyncCompletedHandler allCompleted, object userState)
        {
            // Passes null as the middle argument of the three-argument Save.
            return this.Save(allCompleted, null, userState);
        }

        /// <summary>
        /// The id is Count plus one, or the next id above it that no group in the list has.
        /// </summary>
        public IContactGroup Add()
        {
            ContactGroup group = new ContactGroup(this.owner);
            // With groups holding ids 1 and 3, Count is 2, so 3 is tried first, found taken, and 4
            // is used. Each step is a linear Find.
            group.Id = this.Count + 1;
            while (this.Find(group.Id) != null)
                group.Id++;
            base.Add(group);
            return group;
        }

        public IContactGroup Add(string name)
        {
            IContactGroup group = this.Add();
            group.Name = name;
            return group;
        }

        IContactGroup IContactGroupList.Find(string name)
        {
            return this.Find(name);
        }

        public ContactGroup Find(string name)
        {
            foreach (ContactGroup i in this)
            {
                // The comparison ignores case; if two groups differ only in case, the first one
                // wins.
                if (string.Compare(i.Name, name, true) == 0)
                    return i;
            }
            return null;
        }

        IContactGroup IContactGroupList.Find(int id)
        {
            return this.Find(id);
        }

        public ContactGroup Find(int id)
        {
            foreach (ContactGroup i in this)
            {
                if (i.Id == id)
                    return i;
            }
            return null;
        }
        #endregion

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
