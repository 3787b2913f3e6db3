using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

namespace ZALRELIN.Device.iCloudService
{
	internal class CalendarEntityRecord : DataRecord
	{
		public int Id;
		public string supported_entity_types = "4";
		public int[] colorComponents;
		public int read_only;
		public string title;
	}

	internal class CalendarEventRecord : DataRecord
	{
		public int allday;
		public string [] calendar;
		public string description;
		public DateTime enddate;
		public DateTime[] exceptiondates;
		public int Id;
		public string location;
		public string [] originItemIDs;
		public DateTime? originalDate;
		public DateTime startdate;
		public string summary;
		public string timezone;
		public string url;
	}

	internal class CalendarDisplayAlarmRecord : DataRecord
	{
		public string description;
		public int Id;
		public string [] owner;
		public int triggerduration;
	}

	[Obfuscation]
	internal class CalendarRecurrenceRecord : DataRecord
	{
		public int [] bydayfreq;
		public string [] bydaydays;
		public int [] bymonthday;
		public string frequency;
		public int Id;
		/// <summary>
		/// A recurrence repeats every period unless interval is set higher.
		/// </summary>
		public int interval = 1;
		public string [] owner;
		public DateTime? until;
	}

	internal abstract class EntityRecord : DataRecord
	{
		public int Id;

		public string Key;
		/// <summary>
		/// Seeding from a GUID hash keeps records created in quick succession from sharing a seed.
		/// Random.Next gives 0 to int.MaxValue - 1, and the id is never checked for uniqueness.
		/// </summary>
		public EntityRecord ()
		{
			// 生成一個隨機Id
			var rand = new Random (Guid.NewGuid ().GetHashCode ());
			Id = rand.Next ();
		}
	}

	internal class GroupRecord : EntityRecord
	{
		public string name;

		public string note;

		/// <summary>
		/// members starts as an empty list, never null.
		/// </summary>
		public ICollection<string> members = new List<string> ();

		public string accountname;

		public string accounttype;
	}

	internal class ContactBaseRecord : EntityRecord
	{
		// 名: iOS聯繫人的firstname屬性
		public string firstname;

		// 中: iOS聯繫人的middlename屬性
		public string middlename;

		// 姓: iOS聯繫人的lastname屬性
		public string lastname;

		// 暱名:iOS聯繫人的nickname屬性
		public string nickname;

		// 稱謂:iOS聯繫人的prefix屬性
		public string prefix;

		// 尾碼:iOS聯繫人的suffix屬性
		public string suffix;

		// 職務
		public string jobtitle;

		// 公司:iOS聯繫人的organization屬性
		public string companyname;

		// 部門:iOS聯繫人的department屬性
		public string department;

		// 姓的發音:iOS聯繫人的lastnameyomi屬性
		public string lastnameyomi;

		// 名的發音:iOS聯繫人的firstnameyomi屬性
		public string firstnameyomi;

		// 中的發音:iOS聯繫人的middlenameyomi屬性
		public string middlenameyomi;

		// Ta的備忘錄:iOS聯繫人的note屬性
		public string notes;

		public DateTime birthday;

		// 公司聯系人:iOS聯繫人的子entype屬性
		public string displayascompany;

		public byte [] image;

		public string maidenName;
	}

	internal class ContactRecord : ContactBaseRecord
	{
		// 全名
		public string fullname;

		public string formalname;

		public string accountname;

		public int nameid;

		public string picture;

		public string ringtone;

		public DateTime createTime;

		public DateTime modifyTime;

		/// <summary>
		/// Setting the property stores the raw value in fullname. Reading it always goes through
		/// ContactName.GetFullName along with the name parts.
		/// </summary>
		public string FullName {
			get { return ContactName.GetFullName (fullname, firstname, middlename, lastname, prefix, suffix); }
			set { fullname = value; }
		}

		public bool favorited;

		// 基本屬性都繼承PropertyRecord
		public class PropertyRecord : EntityRecord
		{
			// 聯繫人id
			public string ownerId;

			// 類型id
			public int typeId;

			public string [] contact;
		}

		// 分組關聯
		public class GroupPropertyRecord : PropertyRecord
		{
			public int GroupId;
		}

		// 基本信息屬性
		public class StringPropertyRecord : PropertyRecord
		{
			public string value;
		}

		public class NamedPropertyRecord : PropertyRecord
		{
			public string type;
			public string label;
			public string name;
		}

		// 電話、郵箱類型擁有兩個屬性：value和type
		public class NormalPropertyRecord : NamedPropertyRecord
		{
			public string value;
			public int primary;
		}

		public class IMAddressPropertyRecord : NamedPropertyRecord
		{
			public string user;
			public string service;
			public int primary;
		}

		// 日期類型
		public class DatePropertyRecord : NamedPropertyRecord
		{
			public DateTime value;
		}

		// 地址信息
		public class AddressPropertyRecord : NamedPropertyRecord
		{
			public string address;
			public string country;
			public string state;
			public string city;
			public string sublocality;
			public string street;
			public string postcode;
			public string pobox;
			public string extendedData;
			public string countrycode;
		}

		// 公司信息
		public class OrganizationPropertyRecord : NamedPropertyRecord
		{
			public string company;
			public string department;
			public string job;
			public string title;
			public string symbol;
			public string pronunciation;
			public string officelocation;
		}
	}

	internal class NoteEntityRecord : DataRecord
	{
		public string Author;

		public string Content;
		public string contentType;

		public DateTime CreateTime;

		public int Id;

		public DateTime ModifiedTime;

		public string Title;
	}

	internal sealed class iCloudConfig
	{
		/// <summary>
		/// This runs once, on first use of the type. That first use waits while the remote settings
		/// download, up to the request timeout.
		/// </summary>
		static iCloudConfig ()
		{
			if (LoadFromServer ())
				return;
			// These built-in values apply only when the remote load returns false. clientId is a
			// fresh uppercase GUID each time the process starts.
			RequestParameter = new List<Net.RequestParameter> {
				new Net.RequestParameter ("clientBuildNumber", "1812Project39"),
				new Net.RequestParameter ("clientId", Guid.NewGuid ().ToString ().ToUpper ()),
				new Net.RequestParameter ("clientVersion", "2.1"),
				new Net.RequestParameter ("ckjsBuildVersion", "1812ProjectDev25"),
				new Net.RequestParameter ("ckjsVersion", "2.4.0"),
				new Net.RequestParameter ("clientMasteringNumber", "1812B29")
			};
		}

		public static List<Net.RequestParameter> RequestParameter { get; private set; }

		private static bool LoadFromServer ()
		{
			try {
				using (var client = new MyWebClient ()) {
					var source = client.DownloadString ("https://settings-download.example/DataBase2013/icloudservicesettings.json");
					if (!string.IsNullOrEmpty (source)) {
						var json = Newtonsoft.Json.JsonConvert.DeserializeObject (source) as Newtonsoft.Json.Linq.JObject;
						if (json != null) {
							var requestParms = json ["requestParms"];
							// A missing or empty requestParms counts as a failed load, so the
							// defaults apply.
							if (requestParms != null && requestParms.HasValues) {
								// clientId is always generated locally and added first. The file
								// supplies every other parameter. If the file also names clientId,
								// both entries are kept.
								RequestParameter = new List<Net.RequestParameter> {
									new Net.RequestParameter ("clientId", Guid.NewGuid ().ToString ().ToUpper ())
								};
								foreach (var token in requestParms.AsJEnumerable ()) {
									// Each child is cast to JProperty, so requestParms must be a
									// JSON object. Any other shape throws, and the catch falls
									// back to the defaults.
									var prop = (Newtonsoft.Json.Linq.JProperty)token;
									RequestParameter.Add (new Net.RequestParameter (prop.Name, prop.Value));
								}

								return true;
							}
						}
					}
				}
			} catch {
			}
			// A network failure, a timeout, malformed JSON or an empty response all end here, and
			// the built-in defaults are used.
			return false;
		}

		private class MyWebClient : System.Net.WebClient
		{
			protected override System.Net.WebRequest GetWebRequest (Uri uri)
			{
				var w = base.GetWebRequest (uri);
				// The timeout is 10000 ms, a ten-second limit per request.
				w.Timeout = 10000;
				return w;
			}
		}
	}
}
