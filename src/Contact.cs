/*
 * Wraps a contact record as a change-tracked item and exposes its scalar fields as properties.
 * Multi-valued data such as emails, phones, addresses, dates and groups live in typed property
 * lists owned by the contact. The constructor subscribes to every list, so adding, removing or
 * changing an entry marks the contact modified. Building from a record also lifts the record's
 * flat nickname, notes, organization and birthday fields into those lists. The nested property
 * classes each wrap one sub-record, and the nested list classes add creation, lookup by id or
 * name, and id renumbering.
 */
using System;
using System.Collections.Generic;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.iCloudService
{
	/// <summary>
	/// A contact backed by a ContactRecord. Scalar properties read and write the record directly.
	/// Multi-valued fields are kept in the lists below, which are not written back into the record
	/// here.
	/// </summary>
	class Contact : DataItem<ContactRecord>, IContact, IContact2
	{
		
		/// <summary>
		/// The manager that created this contact. GroupProperty.Name reaches through it to look up
		/// group names.
		/// </summary>
		private ContactManager owner;

        /// <summary>
        /// One list for each multi-valued field. All thirteen are created in the owner-only
        /// constructor and never replaced, so the getters below never return null.
        /// </summary>
        private GroupPropertyList groups = null;
        private NormalPropertyList emails = null;
        private NormalPropertyList numbers = null;
        private IMPropertyList ims = null;
        private NormalPropertyList sip = null;
        private AddressPropertyList  addresses = null;
        private OrganizationPropertyList organizations = null;
        private DatePropertyList dates = null;
        private NormalPropertyList websites = null;
        private StringPropertyList nicknames = null;
        private StringPropertyList notes = null;        
        private NormalPropertyList relatedNames = null;
        private IMPropertyList socialProfiles = null;
	
		/// <summary>
		/// The record-based constructor chains here first, so every list exists and is hooked
		/// before any record data is copied into it.
		/// </summary>
		internal Contact(ContactManager owner)
		{
			this.owner = owner;

            // The group list is the only one given the contact. GroupPropertyList.Add stamps it
            // onto each GroupProperty so the property can resolve its group name.
            this.groups = new GroupPropertyList(this);
            this.emails = new NormalPropertyList();
            this.numbers = new NormalPropertyList();
            this.ims = new IMPropertyList();
            this.sip = new NormalPropertyList();
            this.addresses = new AddressPropertyList();
            this.organizations = new OrganizationPropertyList();
            this.websites = new NormalPropertyList();
            this.nicknames = new StringPropertyList();
            this.notes = new StringPropertyList();
            this.dates = new DatePropertyList();
            this.relatedNames = new NormalPropertyList();
            this.socialProfiles = new IMPropertyList();
			this.HookSubChanged();
		}

		/// <summary>
		/// Routes ItemChanged from all thirteen lists to one handler, so any list can flag the
		/// whole contact as modified.
		/// </summary>
		private void HookSubChanged()
		{
            this.groups.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.emails.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.numbers.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.ims.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.sip.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.addresses.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.organizations.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.websites.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.nicknames.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.notes.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.dates.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.relatedNames.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
            this.socialProfiles.ItemChanged += new DataItemChangeEventHandler(this.SubItemChanged);
		}

		/// <summary>
		/// Add, Remove and StateChanged mark the contact modified, but only when it is currently
		/// Unchanged. An item that is already modified, or in any other state, keeps that state.
		/// Other actions are ignored.
		/// </summary>
		private void SubItemChanged(object sender, DataItemChangeEventArgs e)
		{
			switch (e.Action)
			{
				case DataItemAction.Add:
				case DataItemAction.Remove:
				case DataItemAction.StateChanged:
	                if (this.ItemState == DataItemState.Unchanged)
		                this.SetModified();
					break;
			}
		}
		
		/// <summary>
		/// Builds a contact from a stored record. The record's single flat fields are turned into
		/// list entries so callers see them through the same lists as data added later.
		/// </summary>
		internal Contact(ContactManager owner, ContactRecord record)
			: this(owner)
		{
            this.Record = record;

            // Each seeded property has AcceptChanges called right after it is added, so it starts
            // in an accepted state rather than as a pending addition. Empty or null nickname and
            // notes produce no entry.
            if (!string.IsNullOrEmpty(record.nickname))
            {
                StringProperty nickName = new StringProperty(record.nickname);
                this.nicknames.ListAdd(nickName);
                nickName.AcceptChanges();
            }
            if (!string.IsNullOrEmpty(record.notes))
            {
                StringProperty note = new StringProperty(record.notes);
                this.notes.ListAdd(note);
                note.AcceptChanges();
            }
            // One organization entry is created if any of job title, department or company is
            // non-empty. For example, a company of "Acme" with null department and title yields
            // one entry whose Name is the WORK label id as a decimal string.
            if (!string.IsNullOrEmpty(record.jobtitle) || !string.IsNullOrEmpty(record.department) || !string.IsNullOrEmpty(record.companyname))
            {
                OrganizationProperty orgProperty = new OrganizationProperty(((int)PropertyLabelId.WORK).ToString(), record.department, record.companyname, record.jobtitle);
                this.organizations.ListAdd(orgProperty);
                orgProperty.AcceptChanges();
            }
            // DateTime.MinValue stands for "no birthday". Any other value becomes a date entry
            // named with the BIRTHDAY label id.
            if (record.birthday != DateTime.MinValue)
            {
                DateProperty birthday = new DateProperty(((int)PropertyLabelId.BIRTHDAY).ToString(), record.birthday);
                this.dates.ListAdd(birthday);
                birthday.AcceptChanges();
            }
		}



        #region IContact 成员

        internal ContactManager Owner
        {
            get { return this.owner; }
        }

        /// <summary>
        /// Held on the contact itself, not in the record.
        /// </summary>
        public string ContactId { get; set; }

        public int Id
        {
            get { return this.Record.Id; }
            set { this.Record.Id = value; }
        }

        /// <summary>
        /// Kept on the contact only; the record does not carry it.
        /// </summary>
        internal int storeType = 0;

        internal int StoreType
        {
            get { return storeType; }
            set { storeType = value; }
        }



        public string AccountName
        {
            get { return Record.accountname; }
            set { Record.accountname = value; }
        }

        public int NameId
        {
            get { return Record.nameid; }
            set { Record.nameid = value; }
        }
        
        public string GivenName
        {
            get { return Record.firstname; }
            set { Record.firstname = value; }
        }
        
        public string MiddleName
        {
            get { return Record.middlename; }
            set { Record.middlename = value; }
        }

        
        public string FamilyName
        {
            get { return Record.lastname; }
            set { Record.lastname = value; }
        }

        
        public string MaidenName
        {
            get { return Record.maidenName; }
            set { Record.maidenName = value; }
        }

        
        public string FullName
        {
            get { return Record.FullName; }
            set { Record.FullName = value; }
        }

        
        public string FormalName
        {
            get { return Record.formalname; }
            set { Record.formalname = value; }
        }

        
        public string Picture
        {
            get { return Record.picture ;}
            set { Record.picture = value;}
        }

        
        /// <summary>
        /// Returns the cached image bytes if the record has them. Otherwise it downloads from the
        /// Picture URL and caches the result in the record, so later reads skip the network.
        /// </summary>
        public byte[] PictureData
        {
            get
            {
                if (Record.image != null)
                    return Record.image;
                else if (!string.IsNullOrEmpty(this.Picture))
                {
                    System.Net.WebClient client = new CookieAwareWebClient();
                    // A failed download is logged and yields null. Nothing is cached on failure,
                    // so the next read tries again. The client is disposed on both paths.
                    try
                    {
                        Record.image = client.DownloadData(this.Picture);
                        return Record.image;
                    }
                    catch (Exception exc)
                    {
                        ZALRELIN.Common.Loger.WriteLine("iCloudService.Contact.PictureData:" + exc.Message, exc);
                    }
                    finally
                    {
                        client.Dispose();
                    }
                }
                return null;
            }
            set
            {
                Record.image = value;
            }
        }

        
        public string RingTone
        {
            get { return Record.ringtone; }
            set { Record.ringtone = value; }
        }

        
        public DateTime CreateTime
        {
            get { return Record.createTime; }
            set { Record.createTime = value; }
        }

        
        public DateTime ModifiedTime
        {
            get { return Record.modifyTime; }
            set { Record.modifyTime = value; }
        }

        
        public string Prefix
        {
            get { return Record.prefix; }
            set { Record.prefix = value; }
        }

        
        public string Suffix
        {
            get { return Record.suffix; }
            set { Record.suffix = value; }
        }

        
        /// <summary>
        /// The three pronunciation setters store an empty string as null, so "" and null end up
        /// identical in the record.
        /// </summary>
        public string GivenPronunciation
        {
            get { return Record.firstnameyomi; }
            set {
                if (string.IsNullOrEmpty(value))
                    Record.firstnameyomi = null;                
                else
                    Record.firstnameyomi = value;
            }
        }

        
        public string FamilyPronunciation
        {
            get { return Record.lastnameyomi; }
            set {
                if (string.IsNullOrEmpty(value))
                    Record.lastnameyomi = null;                
                else
                    Record.lastnameyomi = value;
            }
        }

        
        public string MiddlePronunciation
        {
            get { return Record.middlenameyomi; }
            set {
                if (string.IsNullOrEmpty(value))
                    Record.middlenameyomi = null;
                else
                    Record.middlenameyomi = value;
            }
        }

        
        public bool Favorited
        {
            get { return Record.favorited; }
            set { Record.favorited = value; }
        }

        /// <summary>
        /// Each list has a public typed getter and an explicit interface getter. Both return the
        /// same instance, so changes made through either view are shared.
        /// </summary>
        public GroupPropertyList Groups
        {
            get { return groups; }
        }

        IContactGroupPropertyList IContact.Groups
        {
            get { return groups; }
        }

        public NormalPropertyList Emails
        {
            get { return emails; }
        }

        IContactNormalPropertyList IContact.Emails
        {
            get { return emails; }
        }

        public NormalPropertyList PhoneNumbers
        {
            get { return numbers; }
        }

        IContactNormalPropertyList IContact.PhoneNumbers
        {
            get { return numbers; }
        }

        public IMPropertyList IMAddresses
        {
            get { return ims; }
        }

        IContactIMPropertyList IContact.IMAddresses
        {
            get { return ims; }
        }

        public AddressPropertyList Addresses
        {
            get { return addresses; }
        }

        IContactAddressPropertyList IContact.Addresses
        {
            get { return addresses; }
        }

        public OrganizationPropertyList Organizations
        {
            get { return organizations; }
        }

        IContactOrganizationPropertyList IContact.Organizations
        {
            get { return organizations; }
        }

        public NormalPropertyList Websites
        {
            get { return websites; }
        }

        IContactNormalPropertyList IContact.Websites
        {
            get { return websites; }
        }

        public StringPropertyList NickNames
        {
            get { return nicknames; }
        }

        IContactStringPropertyList IContact.NickNames
        {
            get { return nicknames; }
        }

        public StringPropertyList Notes
        {
            get { return notes; }
        }

        IContactStringPropertyList IContact.Notes
        {
            get { return notes; }
        }

        public DatePropertyList Dates
        {
            get { return dates; }
        }

        IContactDatePropertyList IContact.Dates
        {
            get { return dates; }
        }

        public NormalPropertyList Sips
        {
            get { return sip; }
        }

        IContactNormalPropertyList IContact.Sips
        {
            get
            {
                return sip;
            }
        }

        public NormalPropertyList RelatedNames
        {
            get { return relatedNames; }
        }

        /// <summary>
        /// RelatedNames and SocialProfiles belong to IContact2, not IContact.
        /// </summary>
        IContactNormalPropertyList IContact2.RelatedNames
        {
            get { return relatedNames; }
        }

        public IMPropertyList SocialProfiles
        {
            get { return socialProfiles; }
        }

        IContactIMPropertyList IContact2.SocialProfiles
        {
            get { return socialProfiles; }
        }

        /// <summary>
        /// Internal pass-through to the record's key.
        /// </summary>
        internal string Key
        {
            get { return this.Record.Key; }
            set { this.Record.Key = value; }
        }

        #endregion

        /// <summary>
        /// Account type and id are stored on the contact, unlike AccountName, which lives in the
        /// record.
        /// </summary>
        string accountType;
        int accountId;

        public string AccountType
        {
            get { return accountType; }
            set { accountType = value; }
        }

        public int AccountId
        {
            get { return accountId; }
            set { accountId = value; }
        }

        #region Propertys

        /// <summary>
        /// Base for every contact property: a change-tracked wrapper around one sub-record of type
        /// T. Id and OwnerId read and write that record.
        /// </summary>
        internal class Property<T> : DataItem<T>, IContactProperty where T : ContactRecord.PropertyRecord, new()
        {
            public Property()
            {

            }
            public Property(T record)
            {
                this.Record = record;
            }

            public int Id
            {
                get { return Record.Id; }
                set { Record.Id = value; }
            }

            public string OwnerId
            {
                get { return Record.ownerId; }
                set { Record.ownerId = value; }
            }

            /// <summary>
            /// Replaces this property's record with the source record's Clone result, cast to T.
            /// Only the record is taken over; fields held outside it are not.
            /// </summary>
            public virtual void Assign(Property<T> source)
            {
                this.Record = (T)source.Record.Clone();
            }

            /// <summary>
            /// Creates an instance of the runtime type, not of Property&lt;T&gt;, so a cloned
            /// DateProperty stays a DateProperty. This needs a public parameterless constructor on
            /// every subclass, which each class here declares.
            /// </summary>
            public virtual object Clone()
            {
                Property<T> value = (Property<T>)Activator.CreateInstance(this.GetType());
                value.Assign(this);
                return value;
            }
        }

        /// <summary>
        /// Adds a Name, holding the label id as a decimal string or a custom label, plus a separate
        /// LabelName field.
        /// </summary>
        internal class NamedProperty<T> : Property<T>, INamedProperty where T : ContactRecord.NamedPropertyRecord, new()
        {
            public NamedProperty()
            { }
            public NamedProperty(T record)
                : base(record)
            {

            }

            public string Name
            {
                get { return Record.name; }
                set { Record.name = value; }
            }

            public string LabelName
            {
                get
                {
                    return this.Record.label;
                }
                set
                {
                    this.Record.label = value;
                }
            }

        }

        /// <summary>
        /// A named property with a text value and a primary flag stored as an int.
        /// </summary>
        internal class NormalProperty<T> : NamedProperty<T>, IContactNormalProperty where T : ContactRecord.NormalPropertyRecord, new()
        {
            public NormalProperty()
            {
            }
            public NormalProperty(T record)
                : base(record)
            {
            }

            public string Value
            {
                get { return Record.value; }
                set { Record.value = value; }
            }

            public int Primary
            {
                get { return Record.primary; }
                set { Record.primary = value; }
            }
        }

        /// <summary>
        /// The non-generic form used for emails, phones, SIP, websites and related names.
        /// </summary>
        internal class NormalProperty : NormalProperty<ContactRecord.NormalPropertyRecord>
        {
            public NormalProperty()
            {
            }
            public NormalProperty(string name, string value)
            {
                Record.name = name;
                Record.value = value;
            }
            public NormalProperty(ContactRecord.NormalPropertyRecord record)
                : base(record)
            {
            }
        }

        /// <summary>
        /// A property holding a single string value, used for nicknames and notes.
        /// </summary>
        internal class StringProperty : Property<ContactRecord.StringPropertyRecord>, IContactStringProperty
        {
            public StringProperty()
            {
            }
            public StringProperty(ContactRecord.StringPropertyRecord record)
                : base(record)
            {
            }
            public StringProperty(string value)
            {
                Record.value = value;
            }

            public string Value
            {
                get { return Record.value; }
                set { Record.value = value; }
            }
        }

        /// <summary>
        /// Links a contact to a group by numeric GroupId. The group's name is looked up on demand
        /// rather than stored.
        /// </summary>
        internal class GroupProperty : Property<ContactRecord.GroupPropertyRecord>, IContactGroupProperty
        {
            public GroupProperty()
            { }
            public GroupProperty(ContactRecord.GroupPropertyRecord record)
                : base(record)
            {
            }
            public GroupProperty(Contact owner)
            {
                this.owner = owner;
            }
            /// <summary>
            /// Must be set before Name is read. GroupPropertyList.Add and the owner constructor set
            /// it; the parameterless and record constructors leave it null.
            /// </summary>
            internal Contact owner;

            public int GroupId
            {
                get { return Record.GroupId; }
                set { Record.GroupId = value; }
            }

            public string Name
            {
                get
                {
                    // Goes through the contact's manager to its group list. If no group has this
                    // id, Name is an empty string.
                    IContactGroup group = owner.owner.Groups.Find(GroupId);
                    if (group != null)
                        return group.Name;
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// An IM or social-profile entry. Its Value maps to the record's user field, not to a value
        /// field.
        /// </summary>
        internal class IMAddressProperty : NamedProperty<ContactRecord.IMAddressPropertyRecord>, IContactIMProperty
        {
            public IMAddressProperty()
            {
            }
            public IMAddressProperty(string name, string value)
            {
                Record.name = name;
                Record.user = value;
            }
            public IMAddressProperty(ContactRecord.IMAddressPropertyRecord record)
                : base(record)
            {
            }

            /// <summary>
            /// Does nothing when type is empty. The label id is taken from service if present, else
            /// from label, else from type. For a known id other than OTHER, Name becomes that id as
            /// a decimal string. An UNKNOWN or OTHER result becomes the id string when label is
            /// empty, and otherwise becomes the label itself, which is also stored as the service
            /// provider.
            /// </summary>
            internal void ParseLabel(string type, string label, string service)
            {
                if (!string.IsNullOrEmpty(type))
                {
                    try
                    {
                    	PropertyLabelId labelId = PropertyLabelId.OTHER;
                        if (!string.IsNullOrEmpty(service))
                        {
                            labelId = IMServiceMapping.GetLabelType(service);
                        }
                        else if(!string.IsNullOrEmpty(label))
                        {
                        	// A recognized label also sets the service provider from the label id.
                        	// If that id is UNKNOWN, the provider is left as is here.
                        	labelId = IMServiceMapping.GetLabelId(label);
                            if(labelId!=PropertyLabelId.UNKNOWN)
                        		ServiceProvider = IMServiceMapping.GetIMService(labelId);
                        }
                        else
                        {
                        	labelId = IMServiceMapping.GetLabelId(type);
                        }
                        
                        if (labelId != PropertyLabelId.UNKNOWN && labelId != PropertyLabelId.OTHER)
                        {
                            this.Name = ((int)labelId).ToString();
                        }
                        else if (string.IsNullOrEmpty(label))
                            this.Name = ((int)labelId).ToString();
                        else
                        {
                            this.Name = label;
                            ServiceProvider = label;
                        }                            
                    }
                    catch
                    {
                        this.Name = label;
                    }
                }
            }


            public string ServiceProvider
            {
                get { return Record.service; }
                set { Record.service = value; }
            }

            public string Value
            {
                get { return Record.user; }
                set { Record.user = value; }
            }

            public int Primary
            {
                get { return Record.primary; }
                set { Record.primary = value; }
            }
        }

        /// <summary>
        /// A postal address. Province maps to the record's state field.
        /// </summary>
        internal class AddressProperty : NamedProperty<ContactRecord.AddressPropertyRecord>, IAddressProperty
        {
            public AddressProperty()
            {
            }
            public AddressProperty(ContactRecord.AddressPropertyRecord record)
                : base(record)
            {
            }
            public AddressProperty(string name)
            {
                this.Record.name = name;
            }

            public string Country
            {
                get { return Record.country; }
                set { Record.country = value; }
            }

            public string Province
            {
                get { return Record.state; }
                set { Record.state = value; }
            }

            public string City
            {
                get { return Record.city; }
                set { Record.city = value; }
            }

            public string SubLocality
            {
                get { return Record.sublocality; }
                set { Record.sublocality = value; }
            }

            public string Street
            {
                get { return Record.street; }
                set { Record.street = value; }
            }

            public string Address
            {
                get { return Record.address; }
                set { Record.address = value; }
            }

            public string PostalCode
            {
                get { return Record.postcode; }
                set { Record.postcode = value; }
            }

            public string POBox
            {
                get { return Record.pobox; }
                set { Record.pobox = value; }
            }

            public string ExtendedData
            {
                get { return Record.extendedData; }
                set { Record.extendedData = value; }
            }

            public string CountryCode
            {
                get { return Record.countrycode; }
                set { Record.countrycode = value; }
            }
        }

        internal class OrganizationProperty : NamedProperty<ContactRecord.OrganizationPropertyRecord>, IOrganizationProperty
        {
            public OrganizationProperty()
            {
            }
            public OrganizationProperty(ContactRecord.OrganizationPropertyRecord record)
                : base(record)
            {
            }
            /// <summary>
            /// This overload leaves the department unset. The four-argument overload below sets it.
            /// </summary>
            public OrganizationProperty(string name, string company, string title)
            {
                Record.name = name;
                Record.company = company;
                Record.title = title;
            }
            public OrganizationProperty(string name, string department, string company, string jobtitle)
            {
                Record.name = name;
                Record.department = department;
                Record.company = company;
                Record.title = jobtitle;
            }

            public string Company
            {
                get { return Record.company; }
                set { Record.company = value; }
            }

            public string Department
            {
                get { return Record.department; }
                set { Record.department = value; }
            }

            /// <summary>
            /// Job and Title map to separate record fields. The constructors fill only Title.
            /// </summary>
            public string Job
            {
                get { return this.Record.job; }
                set { this.Record.job = value; }
            }

            public string Title
            {
                get { return this.Record.title; }
                set { this.Record.title = value; }
            }

            public string Symbol
            {
                get { return this.Record.symbol; }
                set { this.Record.symbol = value; }
            }

            public string CompanyPronunciation
            {
                get { return this.Record.pronunciation; }
                set { this.Record.pronunciation = value; }
            }

            public string OfficeLocation
            {
                get { return this.Record.officelocation; }
                set { this.Record.officelocation = value; }
            }
        }

        internal class DateProperty : NamedProperty<ContactRecord.DatePropertyRecord>, IContactDateProperty
        {
            public DateProperty()
            {
            }
            /// <summary>
            /// Assigns the record directly, which does the same as chaining to the base record
            /// constructor.
            /// </summary>
            public DateProperty(ContactRecord.DatePropertyRecord record)
            {
                this.Record = record;
            }
            public DateProperty(string name, DateTime value)
            {
                this.Record.name = name;
                this.Record.value = value;
            }



            public DateTime Value
            {
                get
                {
                    return this.Record.value;
                }
                set
                {
                    this.Record.value = value;
                }
            }


            /// <summary>
            /// Kept on the property, not in the record. Assign and Clone copy only the record, so a
            /// copy has this flag false.
            /// </summary>
            bool isBirthDay;
            public bool IsBirthDay
            {
                get
                {
                    return this.isBirthDay;
                }
                set
                {
                    this.isBirthDay = value;
                }
            }
        }

        #endregion

        #region PropertyList

        /// <summary>
        /// Base list of properties. T is the concrete class and TI is the interface handed to
        /// callers. The casts through object convert between the two, since the compiler cannot
        /// convert generic type parameters directly.
        /// </summary>
        internal class PropertyList<T, TI> : DataItemList<T, TI>, IContactPropertyList<TI> where T : class, IDataItem, TI, new() where TI : class, IContactProperty
        {
            protected Contact owner;
            public PropertyList()
            {
            }
            public PropertyList(Contact owner)
                : this()
            {
                this.owner = owner;
            }

            /// <summary>
            /// Copy constructor. Each source item is cloned through ICloneable and the clone is
            /// added, then the list accepts changes so the copies start unmodified.
            /// </summary>
            public PropertyList(IEnumerable<TI> collection)
                : this()
            {
                foreach (TI item in collection)
                {
                    TI newitem = (TI)((ICloneable)item).Clone();
                    Add(newitem);
                }
                AcceptChanges();
            }

            /// <summary>
            /// Creates an empty item with T's parameterless constructor and adds it, so the add
            /// passes through any Add override, such as the group list's.
            /// </summary>
            public virtual T Add()
            {
                T t = new T();
                Add(t);
                return t;
            }
            TI IContactPropertyList<TI>.Add()
            {
                return (TI)(object)Add();
            }

            TI IContactPropertyList<TI>.Find(int id)
            {
                return (TI)(object)this.Find(id);
            }
            /// <summary>
            /// Linear search by Id that returns the first match, or null when none matches. With
            /// duplicate ids, later items cannot be found by id.
            /// </summary>
            public T Find(int id)
            {
                foreach (TI item in this)
                {
                    T item2 = (T)(object)item;
                    if (item2.Id == id)
                    {
                        return item2;
                    }
                }
                return default(T);
            }
        }

        internal class GroupPropertyList : PropertyList<GroupProperty, IContactGroupProperty>, IContactGroupPropertyList
        {
            public GroupPropertyList(Contact owner) : base(owner) { }

            /// <summary>
            /// Stamps the contact onto every group property added through this override, so its
            /// Name lookup has a path to the manager.
            /// </summary>
            public override void Add(GroupProperty item)
            {
                item.owner = owner;
                base.Add(item);
            }

            public IContactGroupProperty Add(int groupid)
            {
                GroupProperty prop = new GroupProperty(owner);
                prop.GroupId = groupid;
                this.Add(prop);
                return prop;
            }

            /// <summary>
            /// True if any entry has the given group id. Entries are scanned in order, and
            /// duplicates are not prevented by Add.
            /// </summary>
            public bool Contains(int groupid)
            {
                foreach (GroupProperty group in this)
                {
                    if (group.GroupId == groupid)
                        return true;
                }
                return false;
            }
        }

        internal class NamedPropertyList<T, TI> : PropertyList<T, TI>, INamedPropertyList<TI> where T : class, TI, new() where TI : class, INamedProperty
        {
            /// <summary>
            /// Returns the first item whose Name equals the argument in a case-sensitive ordinal
            /// comparison, or null if none matches.
            /// </summary>
            public TI FindByName(string name)
            {
                foreach (TI item in this)
                {
                    T item2 = (T)(object)item;
                    if (item2.Name == name)
                    {
                        return item;
                    }
                }
                return default(TI);
            }

            /// <summary>
            /// Adds a new default item and sets its name. For example, a label id of 3 goes through
            /// Add(int) and becomes the name "3".
            /// </summary>
            public TI Add(string name)
            {
                TI item = (TI)(object)this.Add();
                item.Name = name;
                return item;
            }

            public TI Add(int labelId)
            {
                return Add(labelId.ToString());
            }

            TI INamedPropertyList<TI>.Add(string name)
            {
                return Add(name);
            }

            TI INamedPropertyList<TI>.Add(int labelId)
            {
                return Add(labelId);
            }
        }

        internal class NormalPropertyList<T, TI> : NamedPropertyList<T, TI> where T : class, TI, new() where TI : class, IContactNormalProperty
        {
            /// <summary>
            /// Same as Add(name) and then sets Value. The int overload converts the label id to a
            /// decimal string first.
            /// </summary>
            public TI Add(string name, string value)
            {
                TI item = this.Add(name);
                item.Value = value;
                return item;
            }

            public TI Add(int labelId, string value)
            {
                return Add(labelId.ToString(), value);
            }
        }

        internal class NormalPropertyList : NormalPropertyList<NormalProperty, IContactNormalProperty>, IContactNormalPropertyList
        {
        }

        internal class IMPropertyList : NormalPropertyList<IMAddressProperty, IContactIMProperty>, IContactIMPropertyList
        {
            /// <summary>
            /// The UpdateId methods rename the first item with the old id to the new id. If no item
            /// has the old id, they do nothing.
            /// </summary>
            public void UpdateId(int oldid, int newid)
            {
                IMAddressProperty pro = this.Find(oldid);
                if (pro != null)
                    pro.Id = newid;
            }
        }

        internal class AddressPropertyList : NamedPropertyList<AddressProperty, IAddressProperty>, IContactAddressPropertyList
        {
            public void UpdateId(int oldid, int newid)
            {
                AddressProperty pro = this.Find(oldid);
                if (pro != null)
                    pro.Id = newid;
            }
        }

        internal class StringPropertyList : PropertyList<StringProperty, IContactStringProperty>, IContactStringPropertyList
        {
            /// <summary>
            /// Wraps the string in a new StringProperty and adds it.
            /// </summary>
            public IContactStringProperty Add(string value)
            {
                StringProperty prop = new StringProperty(value);
                this.Add(prop);
                return prop;
            }

            public void UpdateId(int oldid, int newid)
            {
                StringProperty pro = this.Find(oldid);
                if (pro != null)
                    pro.Id = newid;
            }
        }

        internal class OrganizationPropertyList : NamedPropertyList<OrganizationProperty, IOrganizationProperty>, IContactOrganizationPropertyList
        {
            /// <summary>
            /// Uses the three-argument constructor, so the department stays unset.
            /// </summary>
            public IOrganizationProperty Add(string name, string company, string title)
            {
                OrganizationProperty p = new OrganizationProperty(name, company, title);
                this.Add(p);
                return p;
            }
            public IOrganizationProperty Add(int labelId, string company, string title)
            {
                return Add(labelId.ToString(), company, title);
            }

            public void UpdateId(int oldid, int newid)
            {
                OrganizationProperty pro = this.Find(oldid);
                if (pro != null)
                    pro.Id = newid;
            }
        }

        internal class DatePropertyList : NamedPropertyList<DateProperty, IContactDateProperty>, IContactDatePropertyList
        {
            /// <summary>
            /// Builds the date property first and then adds it. The int overload turns the label id
            /// into its decimal string.
            /// </summary>
            public IContactDateProperty Add(string name, DateTime value)
            {
                IContactDateProperty p = new DateProperty(name, value);
                this.Add(p);
                return p;
            }
            public IContactDateProperty Add(int labelId, DateTime value)
            {
                return Add(labelId.ToString(), value);
            }

            public void UpdateId(int oldid, int newid)
            {
                DateProperty pro = this.Find(oldid);
                if (pro != null)
                    pro.Id = newid;
            }
        }
        #endregion Propertys
    }
}
