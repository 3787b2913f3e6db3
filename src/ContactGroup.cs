/*
 * Wraps a group record as a change-tracked item and exposes its name, note, account data and
 * member ids. Members resolves those ids to contacts through the owning manager's contact list.
 * Clone builds a new group with the same owner and name, then copies id, member count and account
 * fields.
 */
using System.Collections.Generic;
using System.Linq;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.iCloudService
{
	/// <summary>
	/// A contact group backed by a GroupRecord and tied to the manager that owns it.
	/// </summary>
	class ContactGroup : DataItem<GroupRecord>, IContactGroup
	{
		private ContactManager owner;

        internal ContactGroup(ContactManager owner)
        {
            this.owner = owner;
        }

        internal ContactGroup(ContactManager owner, string name)
            : this(owner)
        {
            this.Record.name = name;
        }

        internal ContactGroup(ContactManager owner, GroupRecord record)
        {
            this.owner = owner;
            this.Record = record;
        }

        public object Clone()
        {
            return new ContactGroup(this.owner, this.Name) { Id = this.Id, MemberCount = this.memberCount,
                AccountName = this.AccountName, AccountType = AccountType};
        }



        #region IContactGroup 成员
		public ContactManager Owner
		{
			get { return this.owner; }
		}
		
		public string GroupId { get; set; }
		
		int storeType = 0;
		
		internal int StoreType {
			get { return storeType; }
			set { storeType = value; }
		}

        public string Key
        {
            get { return this.Record.Key; }
        }

        /// <summary>
        /// Returns the record's own member collection, not a copy.
        /// </summary>
        public ICollection<string> MemberIds
        {
            get
            {
                return this.Record.members;
            }
        }

        /// <summary>
        /// Adds one entry for each member id, in order, holding whatever the contact list's Find
        /// returns for that id. A null id collection gives an empty array.
        /// </summary>
        public ICollection<IContact> Members
        {
            get
            {
                List<IContact> result = new List<IContact>();
                if (this.MemberIds != null)
                {
                    ContactList list = owner.Contacts;
                    foreach (string cid in MemberIds)
                    {
                        result.Add(list.Find(cid));
                    }
                }
                return result.ToArray();
            }
        }

        public int Id
        {
            get { return this.Record.Id; }
            set { this.Record.Id = value; }
        }

        public string Name
        {
            get
            {
                return Record.name;
            }
            set
            {
                Record.name = value;
            }
        }

        public string Note
        {
            get { return Record.note; }
            set { Record.note = value; }
        }

        #endregion

        int memberCount = 0;
        int accountId;

        public string AccountName
        {
            get { return Record.accountname; }
            set { Record.accountname = value; }
        }

        public string AccountType
        {
            get { return Record.accounttype; }
            set { Record.accounttype = value; }
        }

        /// <summary>
        /// The getter always counts MemberIds. The setter writes a separate field that the getter
        /// does not read.
        /// </summary>
        public int MemberCount
        {
            get
            {
                return this.MemberIds.Count;
            }
            set
            {
                memberCount = value;
            }
        }

        public int AccountId
        {
            get { return accountId; }
            set { accountId = value; }
        }
    }
}
