/*
 * Keeps the catalogue of contact field labels and answers lookups on it. Each label has an id, a
 * fixed label name, a display name, a flags-style type and a kind. The constructor seeds system
 * labels one type at a time, and the same id often returns across types (1 is Home for Phone,
 * Email, Url, Address and IM), so an id picks out one label only together with its type. The
 * name-based lookups and CheckAdd handle free text: they search User-kind labels and, on a miss,
 * append the text with id 0 and type All. Every search walks the list in insertion order and
 * returns the first hit.
 */
using System;
using System.Collections.Generic;
using ZALRELIN.Device;
using WUL.Localization;

namespace ZALRELIN.Device.iCloudService
{
    /// <summary>
    /// Because it derives from List, the ordinary list members stay usable beside these methods;
    /// every lookup here is a linear scan, so order of insertion decides which of two matching
    /// labels is returned.
    /// </summary>
    class ContactPropertyLabelList : System.Collections.Generic.List<IContactPropertyLabel>, IContactPropertyLabelList
    {
		#region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactPropertyLabelList"/> class.
        /// </summary>
        public ContactPropertyLabelList()
        {
            #region Phone
            // Phone labels come first. Within each seeded type below the ids are distinct, which
            // lets Find(int, type) and GetLabelName give a single answer; the four-argument Add
            // makes these System kind.
            Add(1, "Home", ML.GetText("INF_Home", "Home"), PropertyLabelType.Phone);
            Add(3, "Mobile", ML.GetText("INF_Mobile", "Mobile"), PropertyLabelType.Phone);
            Add(2, "Work", ML.GetText("INF_Work", "Work"), PropertyLabelType.Phone);
            Add(6, "Work Fax", ML.GetText("INF_WorkFax", "Work Fax"), PropertyLabelType.Phone);
            Add(5, "Home Fax", ML.GetText("INF_HomeFax", "Home Fax"), PropertyLabelType.Phone);
            Add(7, "Other Fax", ML.GetText("INF_OtherFax", "Other Fax"), PropertyLabelType.Phone);
            Add(8, "Pager", ML.GetText("INF_Pager", "Pager"), PropertyLabelType.Phone);
            Add(0, "Other", ML.GetText("INF_Other", "Other"), PropertyLabelType.Phone);
            Add(4, "Main", ML.GetText("INF_Main", "Main"), PropertyLabelType.Phone);
            // These three Phone labels are seeded as User kind, so name lookups that ask only for
            // User kind, such as CheckAdd and Find(string, type), can match them by label name;
            // System entries match by name only when the kind mask passed shares bits with System.
            Add(12, "iPhone", ML.GetText("INF_iPhone", "iPhone"), PropertyLabelType.Phone, PropertyLabelKind.User);
            Add(14, "Radio", ML.GetText("INF_Radio", "Radio"), PropertyLabelType.Phone, PropertyLabelKind.User);
            Add(13, "AssistantPhone", ML.GetText("INF_AssistantPhone", "AssistantPhone"), PropertyLabelType.Phone, PropertyLabelKind.User);
            #endregion
            #region Email
            // Id 13 with label name AssistantPhone is seeded again as User kind under Email, Url,
            // Date and Address, so a User-kind name search for it matches whichever of these comes
            // first under the type mask given.
            Add(1, "Home", ML.GetText("INF_Home", "Home"), PropertyLabelType.Email);
            Add(2, "Work", ML.GetText("INF_Work", "Work"), PropertyLabelType.Email);
            Add(0, "Other", ML.GetText("INF_Other", "Other"), PropertyLabelType.Email);
            Add(13, "AssistantPhone", ML.GetText("INF_AssistantPhone", "AssistantPhone"), PropertyLabelType.Email, PropertyLabelKind.User);
            #endregion
            #region URL
            Add(1, "Home", ML.GetText("INF_Home", "Home"), PropertyLabelType.Url);
            Add(2, "Work", ML.GetText("INF_Work", "Work"), PropertyLabelType.Url);
            Add(9, "Home Page", ML.GetText("INF_HomePage", "Home Page"), PropertyLabelType.Url);
            Add(0, "Other", ML.GetText("INF_Other", "Other"), PropertyLabelType.Url);
            Add(13, "AssistantPhone", ML.GetText("INF_AssistantPhone", "AssistantPhone"), PropertyLabelType.Url, PropertyLabelKind.User);
            #endregion
            #region Date
            Add(10, "Anniversary", ML.GetText("INF_Anniversary", "Anniversary"), PropertyLabelType.Date);
            Add(11, "Birthday", ML.GetText("INF_Birthday", "Birthday"), PropertyLabelType.Date);
            Add(0, "Other", ML.GetText("INF_Other", "Other"), PropertyLabelType.Date);
            Add(13, "AssistantPhone", ML.GetText("INF_AssistantPhone", "AssistantPhone"), PropertyLabelType.Date, PropertyLabelKind.User);
            #endregion
            #region Address
            Add(1, "Home", ML.GetText("INF_Home", "Home"), PropertyLabelType.Address);
            Add(2, "Work", ML.GetText("INF_Work", "Work"), PropertyLabelType.Address);
            Add(0, "Other", ML.GetText("INF_Other", "Other"), PropertyLabelType.Address);
            Add(13, "AssistantPhone", ML.GetText("INF_AssistantPhone", "AssistantPhone"), PropertyLabelType.Address, PropertyLabelKind.User);
            #endregion
            #region IM
            Add(1, "Home", ML.GetText("INF_Home", "Home"), PropertyLabelType.IM);
            Add(2, "Work", ML.GetText("INF_Work", "Work"), PropertyLabelType.IM);
            Add(0, "Other", ML.GetText("INF_Other", "Other"), PropertyLabelType.IM);
            // In the IM group, id 13 goes through the four-argument Add and is therefore System
            // kind, unlike its User-kind copies in the other groups.
            Add(13, "AssistantPhone", ML.GetText("INF_AssistantPhone", "AssistantPhone"), PropertyLabelType.IM);
            Add(25, "IM", ML.GetText("INF_IM", "IM"), PropertyLabelType.IM);
            Add(15, "AIM", ML.GetText("INF_AIM", "AIM"), PropertyLabelType.IM);
            Add(16, "MSN", ML.GetText("INF_MSN", "MSN Messenger"), PropertyLabelType.IM);
            Add(17, "Yahoo", ML.GetText("INF_Yahoo", "Yahoo Messenger"), PropertyLabelType.IM);
            Add(18, "ICQ", ML.GetText("INF_ICQ", "ICQ"), PropertyLabelType.IM);
            Add(19, "Jabber", ML.GetText("INF_Jabber", "Jabber"), PropertyLabelType.IM);
            Add(20, "QQ", ML.GetText("INF_QQ", "QQ"), PropertyLabelType.IM);
            Add(22, "Google Talk", ML.GetText("INF_GoogleTalk", "Google Talk"), PropertyLabelType.IM);
            Add(23, "Facebook Messenger", ML.GetText("INF_Facebook", "Facebook Messenger"), PropertyLabelType.IM);
            Add(21, "Skype", ML.GetText("INF_Skype", "Skype"), PropertyLabelType.IM);
            Add(24, "Gadu-Gadu", ML.GetText("INF_Gadu", "Gadu-Gadu"), PropertyLabelType.IM);
            // The eleven service names repeat under Service with the same ids they have under IM,
            // so GetLabels with a mask covering both types returns each name twice, once per type.
            Add(25, "IM", ML.GetText("INF_IM", "IM"), PropertyLabelType.Service);
            Add(15, "AIM", ML.GetText("INF_AIM", "AIM"), PropertyLabelType.Service);
            Add(16, "MSN", ML.GetText("INF_MSN", "MSN Messenger"), PropertyLabelType.Service);
            Add(17, "Yahoo", ML.GetText("INF_Yahoo", "Yahoo Messenger"), PropertyLabelType.Service);
            Add(18, "ICQ", ML.GetText("INF_ICQ", "ICQ"), PropertyLabelType.Service);
            Add(19, "Jabber", ML.GetText("INF_Jabber", "Jabber"), PropertyLabelType.Service);
            Add(20, "QQ", ML.GetText("INF_QQ", "QQ"), PropertyLabelType.Service);
            Add(22, "Google Talk", ML.GetText("INF_GoogleTalk", "Google Talk"), PropertyLabelType.Service);
            Add(23, "Facebook Messenger", ML.GetText("INF_Facebook", "Facebook Messenger"), PropertyLabelType.Service);
            Add(21, "Skype", ML.GetText("INF_Skype", "Skype"), PropertyLabelType.Service);
            Add(24, "Gadu-Gadu", ML.GetText("INF_Gadu", "Gadu-Gadu"), PropertyLabelType.Service);
            #endregion
            #region Related Name
            // Of the related-name ids only 2 (Work) also occurs in other groups; 31 to 41 are used
            // nowhere else in the seed.
            Add(2, "Work", ML.GetText("INF_Work", "Work"), PropertyLabelType.RelatedName);
            Add(31, "Mother", ML.GetText("INF_Mother", "Mother"), PropertyLabelType.RelatedName);
            Add(32, "Father", ML.GetText("INF_Father", "Father"), PropertyLabelType.RelatedName);
            Add(33, "Parent", ML.GetText("INF_Parent", "Parent"), PropertyLabelType.RelatedName);
            Add(36, "Child", ML.GetText("INF_Child", "Child"), PropertyLabelType.RelatedName);
            Add(34, "Brother", ML.GetText("INF_Brother", "Brother"), PropertyLabelType.RelatedName);
            Add(35, "Sister", ML.GetText("INF_Sister", "Sister"), PropertyLabelType.RelatedName);
            Add(37, "Friend", ML.GetText("INF_Friend", "Friend"), PropertyLabelType.RelatedName);
            Add(38, "Spouse", ML.GetText("INF_Spouse", "Spouse"), PropertyLabelType.RelatedName);
            Add(39, "Partner", ML.GetText("INF_Partner", "Partner"), PropertyLabelType.RelatedName);
            Add(40, "Assistant", ML.GetText("INF_Assistant", "Assistant"), PropertyLabelType.RelatedName);
            Add(41, "Manager", ML.GetText("INF_Manager", "Manager"), PropertyLabelType.RelatedName);
            #endregion
            #region Social
            Add(26, "sinaweibo", ML.GetText("INF_SinaWeibo", "Sina Weibo"), PropertyLabelType.Social);
            Add(27, "Twitter", ML.GetText("INF_Twitter", "Twitter"), PropertyLabelType.Social);
            // Id 23 is also Facebook Messenger under IM and Service; the exact type test in
            // Find(int, type) keeps them apart, and the label name here is Facebook, not Facebook
            // Messenger.
            Add(23, "Facebook", ML.GetText("INF_Facebook", "Facebook"), PropertyLabelType.Social);
            Add(28, "Flickr", ML.GetText("INF_Flickr", "Flickr"), PropertyLabelType.Social);
            Add(29, "LinkedIn", ML.GetText("INF_LinkedIn", "LinkedIn"), PropertyLabelType.Social);
            Add(30, "MySpace", ML.GetText("INF_MySpace", "MySpace"), PropertyLabelType.Social);
            #endregion
        }

        /// <summary>
        /// Adds the specified ID.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <param name="labelName">Name of the label.</param>
        /// <param name="dispName">Name of the disp.</param>
        /// <param name="labelType">Type of the label.</param>
        /// <returns></returns>
        public ContactPropertyLabel Add(int id, string labelName, string dispName, PropertyLabelType labelType, PropertyLabelKind kind)
        {
            // The label is appended through base.Add, so it goes to the end of the list and a
            // later lookup finds it only after any earlier entry that matches the same key; no
            // check for an existing id or name is made, and the concrete label is returned.
            ContactPropertyLabel label = new ContactPropertyLabel(id, labelName, dispName, labelType, kind);
            base.Add(label);
            return label;
        }

		#endregion Constructors 

		#region Methods (8) 

		// Public Methods (8) 

        /// <summary>
        /// Adds the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="labelName">Name of the label.</param>
        /// <param name="dispName">Display name.</param>
        /// <param name="labelType">Type of the label.</param>
        /// <returns></returns>
        IContactPropertyLabel IContactPropertyLabelList.Add(int id, string labelName, string dispName, PropertyLabelType labelType, PropertyLabelKind kind)
        {
            // Callers that hold the list as IContactPropertyLabelList reach the same concrete Add;
            // the result is widened to the interface type.
            return Add(id, labelName, dispName, labelType, kind);
        }

        /// <summary>
        /// Adds the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="labelName">Name of the label.</param>
        /// <param name="dispName">Name of the disp.</param>
        /// <param name="labelType">Type of the label.</param>
        /// <returns></returns>
        public ContactPropertyLabel Add(int id, string labelName, string dispName, PropertyLabelType labelType)
        {
            // A label added without a kind becomes System kind, as most seeded entries are.
            return Add(id, labelName, dispName, labelType, PropertyLabelKind.System);
        }

        /// <summary>
        /// Finds the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public IContactPropertyLabel Find(string name, PropertyLabelType type, PropertyLabelKind kind)
        {
            foreach (IContactPropertyLabel label in this)
            {
                // A label matches when its type and its kind each share at least one flag bit with
                // the masks passed and its LabelName, not its display name, equals name ignoring
                // case. A zero mask therefore matches nothing, and with a wider type mask an
                // earlier seeded group wins over a later one.
                if ((label.LabelType & type) != 0 && (label.Kind & kind) != 0 && string.Compare(name, label.LabelName, true) == 0) return label;
            }
            // A miss returns null, not an empty label.
            return null;
        }

        /// <summary>
        /// Checks the add.
        /// </summary>
        /// <param name="idName">Name of the id.</param>
        /// <returns></returns>
        public IContactPropertyLabel CheckAdd(string idName)
        {
            // Behaves as the two-argument overload called with PropertyLabelType.All.
            return CheckAdd(idName, PropertyLabelType.All);
        }

        /// <summary>
        /// Checks the add.
        /// </summary>
        /// <param name="idName">Name of the id.</param>
        /// <param name="labelType">Type of the label.</param>
        /// <returns></returns>
        public IContactPropertyLabel CheckAdd(string idName, PropertyLabelType labelType)
        {
            // id ends up 0 on the adding path: int.TryParse sets its out value to 0 whenever
            // parsing fails, and failure is the only case that reaches Add.
            int id = 0;
            // Only non-empty text that is not an integer counts as a custom label; for "12" or an
            // empty string nothing is added and null is returned.
            if (!string.IsNullOrEmpty(idName) && !int.TryParse(idName, out id))
            {
                // The search covers User-kind labels of every type. Calling with "Gym" appends one
                // label with id 0, type All and "Gym" as both label and display name; a later call
                // with "gym" finds that same label through the case-insensitive compare, so no
                // duplicate is added.
                IContactPropertyLabel cpl = Find(idName, PropertyLabelType.All, PropertyLabelKind.User);
                if (cpl == null)
                    cpl = Add(id, idName, idName, PropertyLabelType.All, PropertyLabelKind.User);
                return cpl;
            }
            return null;
        }

        /// <summary>
        /// Finds or adds a user label for the label of the specified @record.
        /// </summary>
        /// <param name="record">The @record.</param>
        /// <param name="labelType">Type of the label.</param>
        /// <returns></returns>
        public IContactPropertyLabel CheckAdd(ContactRecord.NormalPropertyRecord record, PropertyLabelType labelType)
        {
            int id = 0;
            // Unlike the string overload, the label text is not tested for being an integer, so a
            // record whose label is "12" gets a User label named "12" with id 0.
            if (!string.IsNullOrEmpty(record.label))
            {
                // Same find-then-append flow as the string overload: a repeated label text, in any
                // letter case, returns the label added the first time.
                IContactPropertyLabel cpl = Find(record.label, PropertyLabelType.All, PropertyLabelKind.User);
                if (cpl == null)
                    cpl = Add(id, record.label, record.label, PropertyLabelType.All, PropertyLabelKind.User);
                return cpl;
            }
            return null;
        }

        /// <summary>
        /// Finds the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public IContactPropertyLabel Find(int id, PropertyLabelType type)
        {
            foreach (IContactPropertyLabel label in this)
            {
                // The type must be equal, not merely share bits, so a label that CheckAdd added
                // with type All is returned only when type is PropertyLabelType.All itself; all
                // such labels share id 0, so Find(0, PropertyLabelType.All) returns the earliest
                // of them.
                if (label.Id == id && label.LabelType == type) return label;
            }
            return null;
        }

        /// <summary>
        /// Finds the specified id name.
        /// </summary>
        /// <param name="idName">Name of the id.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public IContactPropertyLabel Find(string idName, PropertyLabelType type)
        {
            int id;
            // Numeric text is looked up by id within the exact type; any other text is looked up
            // by label name among User-kind labels of any type, and type is then not consulted.
            if (int.TryParse(idName, out id)) return Find(id, type);
            return Find(idName, PropertyLabelType.All, PropertyLabelKind.User);
        }

        /// <summary>
        /// Gets the name of the label.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public string GetLabelName(int id, PropertyLabelType type)
        {
            foreach (IContactPropertyLabel label in this)
            {
                // Returns the display name, since Name yields dispName; GetLabelName(3,
                // PropertyLabelType.Phone) gives the display text seeded for Mobile. A miss yields
                // an empty string rather than null.
                if (label.Id == id && label.LabelType == type) return label.Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the labels.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public IContactPropertyLabel[] GetLabels(PropertyLabelType type)
        {
            List<IContactPropertyLabel> list = new List<IContactPropertyLabel>();
            foreach (IContactPropertyLabel label in this)
            {
                // A label is kept when its type shares any bit with the mask, so a combined mask
                // returns the union in list order; labels of type All added by CheckAdd join any
                // mask that overlaps All.
                if ((label.LabelType & type) != 0) list.Add(label);
            }
            // The array is a fresh copy of the references, so changing it leaves the list
            // unchanged.
            return list.ToArray();
        }

        #endregion Methods 
    }

    /// <summary>
    /// Set once in the constructor and exposed only through getters, so the same instance can be
    /// handed out by the list, by Find and inside GetLabels arrays without being changed through
    /// them.
    /// </summary>
    class ContactPropertyLabel : IContactPropertyLabel
    {
		#region Instance Variables (5) 

        private int id;

        /// <summary>
        /// Shown to users through Name and ToString.
        /// </summary>
        private string dispName;

        /// <summary>
        /// The key that name-based Find compares, ignoring case.
        /// </summary>
        private string labelName;

        /// <summary>
        /// Flag bits tested with &amp; by the name lookups and GetLabels, and compared for equality
        /// by the id lookups.
        /// </summary>
        private PropertyLabelType labelType;
        PropertyLabelKind kind;
        #endregion Instance Variables 

		#region Constructors (1) 

        public ContactPropertyLabel(int id, string labelName, string dispName, PropertyLabelType labelType, PropertyLabelKind kind)
        {
            this.id = id;
            this.labelName = labelName;
            this.dispName = dispName;
            this.labelType = labelType;
            this.kind = kind;
        }

        #endregion Constructors 

		#region Overrides (1)

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return dispName;
        }

        #endregion Overrides 

        #region Properties (5) 

        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>The id.</value>
        public int Id
        {
            get { return id; }
        }

        /// <summary>
        /// Gets the name of the disp.
        /// </summary>
        /// <value>The name of the disp.</value>
        public string Name
        {
            // Name is the display text, not LabelName; GetLabelName returns this value.
            get { return dispName; }
        }

        /// <summary>
        /// Gets the name of the label.
        /// </summary>
        /// <value>The name of the label.</value>
        public string LabelName
        {
            get { return labelName; }
        }

        /// <summary>
        /// Gets the type of the label.
        /// </summary>
        /// <value>The type of the label.</value>
        public PropertyLabelType LabelType
        {
            get { return labelType; }
        }

        /// <summary>
        /// Gets the kind.
        /// </summary>
        /// <value>The kind.</value>
        public PropertyLabelKind Kind
        {
            get { return kind; }
        } 

        #endregion Properties 
    }
}
