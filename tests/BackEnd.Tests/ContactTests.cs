using System;
using System.IO;
using System.Linq;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.iCloudService;

namespace BackEnd.Tests
{
	public class ContactTests
	{
		[Fact]
		public void LoadsContactsWithTheirLabelsGroupsAndPictures ()
		{
			var manager = (ContactManager) Account.SignIn ().ContactManager;

			Assert.True (manager.Contacts.Load (null, null).Wait ());

			Assert.Equal (SyncState.Synchronized, manager.Contacts.SyncState);
			Assert.Equal (3, manager.Contacts.Count);
			Contact alice = manager.Contacts.Find ("C1");
			Assert.Equal (DataItemState.Unchanged, alice.ItemState);
			Assert.Equal (new[] { "3", "Gym" }, alice.PhoneNumbers.Select (number => number.Name));
			Assert.Equal (PropertyLabelKind.User, ((ContactPropertyLabelList) manager.Labels).Find ("Gym", PropertyLabelType.Phone).Kind);
			Assert.Equal ("Skype", alice.IMAddresses [0].ServiceProvider);
			Assert.Equal ("21", alice.IMAddresses [0].Name);
			Assert.Equal ("Friends", alice.Groups [0].Name);
			Assert.Equal (new[] { "Alice Archer", "Bob Baker" }, manager.Groups.Find ("friends").Members.Select (member => member.FullName));
			Assert.Same (alice, manager.Contacts.FindByNumber ("555-123-4567"));
			Assert.Equal (File.ReadAllBytes (Account.DataFile ("files/contacts/alice.png")), alice.PictureData);
			alice.PhoneNumbers.Add (2, "555-0199");
			Assert.Equal (DataItemState.Modified, alice.ItemState);

			Assert.True (manager.Accounts.Load (null, null).Wait ());
			Assert.Equal (AccountKind.Local, Assert.Single (manager.Accounts).Kind);
			Assert.True (manager.Groups.Load (null, null).Wait ());
			Assert.Equal (SyncState.Synchronized, manager.Groups.SyncState);
		}

		[Fact]
		public void LabelsAreFoundByNameOrIdAndACustomLabelIsAddedOnce ()
		{
			var labels = new ContactPropertyLabelList ();

			Assert.Equal (3, labels.Find ("MOBILE", PropertyLabelType.Phone, PropertyLabelKind.System).Id);
			Assert.Equal ("Mobile", labels.Find ("3", PropertyLabelType.Phone).LabelName);
			Assert.Null (labels.Find (3, PropertyLabelType.All));
			Assert.Equal ("Mother", labels.Find ("31", PropertyLabelType.RelatedName).LabelName);
			Assert.Null (labels.CheckAdd ("42"));
			IContactPropertyLabel gym = labels.CheckAdd ("Gym");
			Assert.Equal (PropertyLabelKind.User, gym.Kind);
			Assert.Same (gym, labels.CheckAdd (new ContactRecord.NormalPropertyRecord { label = "GYM" }, PropertyLabelType.Email));
			Assert.Same (gym, labels.Find ("gym", PropertyLabelType.Url));
		}

		[Fact]
		public void ANewGroupTakesAnIdThatNoGroupHas ()
		{
			var manager = new ContactManager (Account.Offline ());
			var family = new ContactGroup (manager, new GroupRecord { Id = 2, name = "Family" });
			manager.Groups.ListAdd (family);

			IContactGroup work = manager.Groups.Add ("Work");

			Assert.NotEqual (2, work.Id);
			Assert.Same (family, manager.Groups.Find (2));
		}

		[Fact]
		public void AnIMLabelComesFromItsServiceThenItsLabelThenItsType ()
		{
			Func<string, string, string, Contact.IMAddressProperty> parse = (type, label, service) => {
				var property = new Contact.IMAddressProperty ("unset", "user");
				property.ParseLabel (type, label, service);
				return property;
			};

			Assert.Equal ("21", parse ("Home", "AIM", "Skype").Name);
			Assert.Equal ("15", parse ("Home", "AIM", null).Name);
			Assert.Equal ("2", parse ("Work", null, null).Name);
			Contact.IMAddressProperty custom = parse ("Other", "Gamer", null);
			Assert.Equal ("Gamer", custom.Name);
			Assert.Equal ("Gamer", custom.ServiceProvider);
			Assert.Equal ("unset", parse (null, "AIM", "Skype").Name);
		}

		[Fact]
		public void ALoadedRecordsFlatFieldsBecomeOneItemLists ()
		{
			var manager = new ContactManager (Account.Offline ());
			var birthday = new DateTime (1990, 4, 1);

			var contact = new Contact (manager, new ContactRecord { nickname = "Ali", notes = "Met at work", companyname = "Acme", jobtitle = "Engineer", birthday = birthday });
			var bare = new Contact (manager, new ContactRecord ());

			Assert.Equal ("Ali", Assert.Single (contact.NickNames).Value);
			Assert.Equal ("Met at work", Assert.Single (contact.Notes).Value);
			Contact.OrganizationProperty organization = contact.Organizations [0];
			Assert.Equal (new[] { "2", "Acme", "Engineer" }, new[] { organization.Name, organization.Company, organization.Title });
			Assert.Equal (DataItemState.Unchanged, organization.ItemState);
			Assert.Equal ("11", contact.Dates [0].Name);
			Assert.Equal (birthday, contact.Dates [0].Value);
			Assert.Equal (0, bare.Organizations.Count + bare.Dates.Count + bare.NickNames.Count + bare.Notes.Count);
		}

		[Fact]
		public void NumbersAndEMailsFindTheirContacts ()
		{
			ContactList list = new ContactManager (Account.Offline ()).Contacts;
			var ann = (Contact) list.Add ("Ann", "", null);
			ann.PhoneNumbers.Add (3, "+1 (555) 123-4567");
			ann.Emails.Add (1, "Ann@Example.com");
			var ben = (Contact) list.Add ("Ben", null, "Baker");
			ben.PhoneNumbers.Add (1, "555 123 4567");
			ben.PhoneNumbers.Add (2, "+49 151 2345 6789");

			Assert.Null (ann.MiddleName);
			Assert.Null (ann.FamilyName);
			Assert.Same (ben, list.FindByNumber ("5551234567"));
			Assert.Same (ann, list.FindByNumberOrEmail ("5551234567"));
			Assert.Same (ann, list.FindByNumberOrEmail ("ann@example.COM"));
			Assert.Null (list.FindByNumber ("123-4567-000"));
			Assert.Same (ben, list.FindByNumber ("0151 23456789"));
			Assert.Null (list.FindByNumber ("0151 23456780"));
		}
	}
}
