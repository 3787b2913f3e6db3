/*
 * Owns the contact, group, label and account lists for one iCloudServiceDevice and runs the
 * contact load that the contact and group lists share. Load builds a task with GetLoadTask, which
 * registers it with the scheduler, and then starts it. The worker empties groups and contacts and
 * fills them from the device's iCloud client. SyncState and SyncVersion are read from the contact
 * list, so the manager reports that list's values.
 */
using ZALRELIN.Device.Base;
using ZALRELIN.Common;
using Newtonsoft.Json.Linq;
using WUL.Localization;
using Newtonsoft.Json;

namespace ZALRELIN.Device.iCloudService
{
    class ContactManager : IContactManager, IMobileResDBSize
    {
        protected iCloudServiceDevice device;
        long dbSize;
        ContactList contacts;
        ContactGroupList groups;
        ContactPropertyLabelList labels;
        ContactAccountList accounts;
        /// <summary>
        /// Every load task built by GetLoadTask is added to this scheduler.
        /// </summary>
        internal readonly IAsyncTaskScheduler loadScheduler = new SingleAsyncTaskScheduler();

        public ContactManager(iCloudServiceDevice device)
        {
            this.device = device;
            this.contacts = new ContactList(this, device);
            this.groups = new ContactGroupList(this);
            this.labels = new ContactPropertyLabelList();
            this.accounts = new ContactAccountList(device);
        }

        public iCloudServiceDevice Device
        {
            get { return this.device; }
        }

        public ContactList Contacts
        {
            get { return this.contacts; }
        }

        IContactList IContactManager.Contacts
        {
            get { return this.contacts; }
        }

        public ContactGroupList Groups
        {
            get { return this.groups; }
        }

        IContactGroupList IContactManager.Groups
        {
            get { return this.groups; }
        }

        public IContactAccountList Accounts
        {
            get { return this.accounts; }
        }

        public IContactPropertyLabelList Labels
        {
            get { return this.labels; }
        }

        public ContactCapacitabilities Capacitabibities
        {
            get { return ContactCapacitabilities.TitlePrefix | ContactCapacitabilities.NickName |
                ContactCapacitabilities.Company | ContactCapacitabilities.Department | ContactCapacitabilities.JobTitle |
                ContactCapacitabilities.ContactPhoto; }
        }

        public IAsyncTask Load(SyncCompletedHandler completed, object userState)
        {
            AsyncTask task = this.GetLoadTask(SyncLoadKind.SyncAll, completed, userState);
            task.Start();
            return task;
        }

        public AsyncTask GetLoadTask(SyncLoadKind loadKind, SyncCompletedHandler completed, object userState)
        {
            // The task is registered but not started. Load starts it; other callers of GetLoadTask
            // have to start it themselves.
            AsyncTask task = AsyncTask.NewTask("LoadAllContact", this.OnLoadWorker, loadKind, completed, userState);
            this.loadScheduler.Add(task);
            return task;
        }

        bool OnLoadWorker(AsyncTask task, SyncLoadKind loadKind)
        {
            // Set before taking the lock, so readers of SyncState see Synchronizing even while
            // this thread waits on another holder of SyncRoot.
            this.contacts.syncState = SyncState.Synchronizing;
            lock (this.contacts.SyncRoot)
            {
                // Both lists are emptied before the iCloud load runs. A failed load therefore
                // leaves them empty, not holding the previous data.
                this.groups.ListClear();
                this.contacts.ListClear();
                bool ret = task.ExecuteTask(this.Device.iCloudClient.LoadContacts(this));
                if (ret)
                {						
                    // Only a successful load raises the contact list's version, through the
                    // DataItemListInternal cast on the next line.
                    this.contacts.syncState = SyncState.Synchronized;
				    ((DataItemListInternal) this.contacts).IncVersion();
                }
                else
                {
                    this.contacts.syncState = SyncState.Failed;
                }

                return ret;
            }
        }

        public SyncState SyncState
        {
            get { return this.contacts.syncState; }
        }

        public int SyncVersion
        {
            get { return this.contacts.SyncVersion; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Synchronization; }
        }

        public long DBSize
        {
            get { return this.dbSize; }
            set { dbSize = value; }
        }
    }
}
