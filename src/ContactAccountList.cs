/*
 * Keeps the contact accounts of an iCloudServiceDevice; after a load the list holds just one local
 * account. Load builds the task with GetLoadTask and starts it at once. The worker clears the
 * list, adds the local account, marks the list synchronized and raises the version. Callers cannot
 * add accounts; both Add overloads throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using ZALRELIN.Device.Base;
using WUL.Localization;

namespace ZALRELIN.Device.iCloudService
{
    class ContactAccountList : List<IContactAccount>, IContactAccountList
    {
        iCloudServiceDevice device;

        private SyncState syncState = SyncState.NotSynchronized;
        /// <summary>
        /// Counts completed loads, starting from 0.
        /// </summary>
        private int syncVersion = 0;

        ContactAccount localAccount;

        internal ContactAccountList(iCloudServiceDevice device)
        {
            this.device = device;
        }

        public IAsyncTask Load(SyncCompletedHandler callback, object userState)
        {
            AsyncTask task = this.GetLoadTask(callback, userState);
            task.Start();
            return task;
        }

        internal AsyncTask GetLoadTask(SyncCompletedHandler callback, object userState)
        {
            return new AsyncTask(this.OnLoadWorker, null, callback, userState);
        }

        bool OnLoadWorker(AsyncTask task, object userState)
        {
            this.Clear();

            // Created with id 0, the text "Local", a localized label and AccountKind.Local, and
            // also kept as LocalAccount.
            ContactAccount local = new ContactAccount(
                0, "Local", ML.GetText("INF_PhoneAccount", "iDevice"), AccountKind.Local);
            this.Add(local);
            this.localAccount = local;

            syncState = SyncState.Synchronized;
            syncVersion++;
            // Returns true on every path that completes.
            return true;
        }


        public IContactAccount Add()
        {
            throw new NotSupportedException();
        }

        public IContactAccount Add(string name)
        {
            throw new NotSupportedException();
        }

        public IContactAccount Find(string accountName)
        {
            foreach (IContactAccount account in this)
            {
                // Names are compared ignoring case, so "local" finds "Local". Returns null when no
                // account matches.
                if (string.Compare(account.Name, accountName, true) == 0)
                    return account;
            }
            return null;
        }

        public ContactAccount LocalAccount
        {
            get { return this.localAccount; }
        }

        public MobileSyncMethods SupportSyncMethods
        {
            get { return MobileSyncMethods.None; }
        }

        public SyncState SyncState
        {
            get { return this.syncState; }
        }

        internal void SetSyncState(SyncState state)
        {
            this.syncState = state;
        }

        public int SyncVersion
        {
            get { return this.syncVersion; }
        }

        public MobileSyncSupports SyncSupports
        {
            get { return MobileSyncSupports.Synchronization; }
        }
    }
}
