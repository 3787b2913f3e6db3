using System;
using ZALRELIN.Device;
using WUL.Localization;
using ZALRELIN.Device.iCloudService;

namespace ZALRELIN.Device.iCloudService
{
    /// <summary>
    /// An account entry used when contacts are synced with the cloud service. ID, Name, Type, Kind,
    /// CanAdd and UUID are all freely settable.
    /// </summary>
    class ContactAccount : IContactAccount
    {
		#region Instance Variables (6) 

        protected string name;

        protected string type;
        int id = 0;
        AccountKind kind;
        bool canAdd;
        /// <summary>
        /// The UUID is not set by either constructor and stays null until the UUID property is
        /// assigned.
        /// </summary>
        string uuid;
        #endregion Instance Variables 

		#region Constructors (2) 

        /// <summary>
        /// The parameterless constructor leaves canAdd false, id 0, and name, type and UUID null.
        /// Only the four-argument constructor turns on CanAdd.
        /// </summary>
        public ContactAccount() { } 

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactAccount"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        /// <param name="type">The type.</param>
        /// <param name="kind">The kind.</param>
        public ContactAccount(int id, string name, string type, AccountKind kind)
        {
            this.id = id;
            this.name = name;
            this.type = type;
            this.kind = kind;
            // An account built with explicit values accepts new contacts by default. Callers must
            // clear CanAdd themselves to make it read-only.
            canAdd = true;
        }

        #endregion Constructors 

		#region Methods (1) 

		// Public Methods (1) 

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // MemberwiseClone copies fields shallowly; the strings are shared, which is harmless
            // because strings are immutable, and every field here is a value or a string.
            return base.MemberwiseClone();
        }

        #endregion Methods 

        #region Properties (6) 

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Gets or sets the kind.
        /// </summary>
        /// <value>The kind.</value>
        public AccountKind Kind
        {
            get { return kind; }
            set { kind = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ContactAccount"/> can add.
        /// </summary>
        /// <value><c>true</c> if this <see cref="ContactAccount"/> can add; otherwise, <c>false</c>.</value>
        public bool CanAdd
        {
            get { return canAdd; }
            set { canAdd = value; }
        }

        /// <summary>
        /// Gets or sets the uuid.
        /// </summary>
        /// <value>The UUID.</value>
        public string UUID
        {
            get { return uuid; }
            set { uuid = value; }
        }

        #endregion Properties 
    }

   
}
