using System;

namespace ZALRELIN.Device.iCloudService
{
	internal interface IiCloudConnection : IDeviceConnection
	{
		bool Requires2sa { get; }

		IAsyncTask SendVerificationCodeBySms (object userState);

		IAsyncTask ResendVerificationCode (object userState);

		IAsyncTask ValidateVerificationCode (string code, object userState);
	}

	/// <summary>
	/// The start: signs in to the account at serviceUrl; then Device is the account's device.
	/// Two-step verification is reached through ExtensionMethods.
	/// </summary>
	public class iCloudConnection : IiCloudConnection
	{
		private readonly iCloudClient client;
		private readonly string appleId;
		private readonly string password;

		public iCloudConnection (string serviceUrl, string appleId, string password)
		{
			this.client = new iCloudClient (serviceUrl);
			this.appleId = appleId;
			this.password = password;
		}

		public IMobileDevice Device { get; private set; }

		public IAsyncTask Connect (SyncCompletedHandler completed, object userState)
		{
			// Device is set only after sign-in succeeds, and it is set even while Requires2sa is
			// still true.
			return iCloudClient.Start (() => {
				client.SignIn (appleId, password);
				Device = new iCloudServiceDevice (client);
			}, completed, userState);
		}

		bool IiCloudConnection.Requires2sa {
			get { return client.Requires2sa; }
		}

		IAsyncTask IiCloudConnection.SendVerificationCodeBySms (object userState)
		{
			// A null body sends the request without content. With no completed handler, the
			// returned task is the caller's only result.
			return iCloudClient.Start (() => client.Post ("2sv/sms", null), null, userState);
		}

		IAsyncTask IiCloudConnection.ResendVerificationCode (object userState)
		{
			return iCloudClient.Start (() => client.Post ("2sv/resend", null), null, userState);
		}

		IAsyncTask IiCloudConnection.ValidateVerificationCode (string code, object userState)
		{
			// Requires2sa turns false only when the service accepts the code.
			return iCloudClient.Start (() => client.ValidateVerificationCode (code), null, userState);
		}
	}

	/// <summary>
	/// The signed-in account: its client, its file manager and one manager for each kind of data.
	/// </summary>
	class iCloudServiceDevice : IMobileDevice
	{
		/// <summary>
		/// Every manager shares this one client, and with it the cookie session.
		/// </summary>
		internal iCloudServiceDevice (iCloudClient client)
		{
			this.iCloudClient = client;
			this.FileManager = new FileManager (this);
			this.ContactManager = new ContactManager (this);
			this.CalendarManager = new CalendarManager (this);
			this.NotesManager = new NotesManager (this);
			this.PhotoManager = new PhotoManager (this);
			this.ReminderManager = new ReminderManager (this);
		}

		public iCloudClient iCloudClient { get; private set; }

		public FileManager FileManager { get; private set; }

		public IContactManager ContactManager { get; private set; }

		public ICalendarManager CalendarManager { get; private set; }

		public INotesManager NotesManager { get; private set; }

		public IPhotoManager PhotoManager { get; private set; }

		public IReminderManager ReminderManager { get; private set; }
	}

	/// <summary>
	/// A web client that keeps the cookies it is given across its requests.
	/// </summary>
	class CookieAwareWebClient : System.Net.WebClient
	{
		private readonly System.Net.CookieContainer cookies = new System.Net.CookieContainer ();

		/// <summary>
		/// Each request of this instance gets the same container; a request that is not HTTP gets
		/// no cookies.
		/// </summary>
		protected override System.Net.WebRequest GetWebRequest (Uri address)
		{
			var request = base.GetWebRequest (address);
			var httpRequest = request as System.Net.HttpWebRequest;
			if (httpRequest != null)
				httpRequest.CookieContainer = cookies;
			return request;
		}
	}
}
