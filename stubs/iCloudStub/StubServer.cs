// Stand-in for iCloud's web service, which can't be had here. It serves one account from a data
// folder over the protocol of shared/DESIGN.md section 4: sign-in with a session cookie,
// two-step verification codes (printed, and the last one kept in LastCode), the clientId check,
// the account's data and its files. It binds 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace iCloudStub
{
	public class StubServer : IDisposable
	{
		private const string SessionCookie = "session";
		private static readonly string[] DataNames = { "contacts", "calendars", "notes", "photos", "reminders" };

		private readonly string dataFolder;
		private readonly JObject account;
		private readonly HttpListener listener = new HttpListener ();
		private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session> ();
		private readonly Random random = new Random ();

		private class Session
		{
			public bool Trusted;
			public string Code;
		}

		public StubServer (string dataFolder, int port)
		{
			this.dataFolder = Path.GetFullPath (dataFolder);
			this.account = JObject.Parse (File.ReadAllText (Path.Combine (this.dataFolder, "account.json")));
			Url = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add (Url);
		}

		public string Url { get; private set; }

		public string LastCode { get; private set; }

		public void Start ()
		{
			listener.Start ();
			new Thread (Serve) { IsBackground = true }.Start ();
		}

		public void Dispose ()
		{
			listener.Close ();
		}

		private void Serve ()
		{
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = listener.GetContext ();
				} catch (HttpListenerException) {
					return;
				} catch (ObjectDisposedException) {
					return;
				}
				ThreadPool.QueueUserWorkItem (state => Handle (context));
			}
		}

		private void Handle (HttpListenerContext context)
		{
			try {
				Route (context);
			} catch (Exception exc) {
				Reply (context, 500, Error (exc.Message));
			}
		}

		private void Route (HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			string path = request.Url.AbsolutePath.Trim ('/');
			if (path.StartsWith ("files/")) {
				ServeFile (context, Uri.UnescapeDataString (path.Substring ("files/".Length)));
				return;
			}
			Session session = FindSession (request);
			switch (request.HttpMethod + " " + path) {
			case "POST signin":
				SignIn (context, ReadBody (request));
				return;
			case "POST 2sv/sms":
			case "POST 2sv/resend":
				if (session == null) {
					Reply (context, 401, Error ("Sign in first."));
					return;
				}
				session.Code = random.Next (1000000).ToString ("D6");
				LastCode = session.Code;
				Console.WriteLine ("Verification code: " + session.Code);
				Reply (context, 200, new JObject ());
				return;
			case "POST 2sv/validate":
				if (session == null || session.Code == null || session.Code != (string) ReadBody (request) ["code"]) {
					Reply (context, 401, Error ("The verification code is incorrect."));
					return;
				}
				session.Trusted = true;
				Reply (context, 200, new JObject ());
				return;
			}
			if (request.HttpMethod != "GET" || Array.IndexOf (DataNames, path) < 0) {
				Reply (context, 404, Error ("Not found."));
			} else if (string.IsNullOrEmpty (request.QueryString ["clientId"])) {
				Reply (context, 400, Error ("The clientId parameter is missing."));
			} else if (session == null || !session.Trusted) {
				Reply (context, 401, Error ("This session is not signed in and trusted."));
			} else {
				Reply (context, 200, JObject.Parse (File.ReadAllText (Path.Combine (dataFolder, path + ".json"))));
			}
		}

		private void SignIn (HttpListenerContext context, JObject body)
		{
			if ((string) body ["appleId"] != (string) account ["appleId"] || (string) body ["password"] != (string) account ["password"]) {
				Reply (context, 401, Error ("Your Apple ID or password was incorrect."));
				return;
			}
			string id = Guid.NewGuid ().ToString ("N");
			bool requires2sa = (bool) account ["requires2sa"];
			lock (sessions)
				sessions [id] = new Session { Trusted = !requires2sa };
			context.Response.AppendCookie (new Cookie (SessionCookie, id, "/"));
			Reply (context, 200, new JObject { { "accountName", account ["appleId"] }, { "requires2sa", requires2sa } });
		}

		private Session FindSession (HttpListenerRequest request)
		{
			Cookie cookie = request.Cookies [SessionCookie];
			Session session = null;
			if (cookie != null)
				lock (sessions)
					sessions.TryGetValue (cookie.Value, out session);
			return session;
		}

		private void ServeFile (HttpListenerContext context, string name)
		{
			string root = Path.Combine (dataFolder, "files") + Path.DirectorySeparatorChar;
			string file = Path.GetFullPath (Path.Combine (root, name));
			if (!file.StartsWith (root) || !File.Exists (file)) {
				Reply (context, 404, Error ("Not found."));
				return;
			}
			byte[] data = File.ReadAllBytes (file);
			context.Response.ContentType = "application/octet-stream";
			context.Response.ContentLength64 = data.Length;
			if (context.Request.HttpMethod != "HEAD")
				context.Response.OutputStream.Write (data, 0, data.Length);
			context.Response.Close ();
		}

		private static JObject ReadBody (HttpListenerRequest request)
		{
			using (var reader = new StreamReader (request.InputStream, Encoding.UTF8))
				return JObject.Parse (reader.ReadToEnd ());
		}

		private static JObject Error (string message)
		{
			return new JObject { { "error", message } };
		}

		private static void Reply (HttpListenerContext context, int status, JObject body)
		{
			byte[] data = Encoding.UTF8.GetBytes (body.ToString ());
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json";
			context.Response.ContentLength64 = data.Length;
			context.Response.OutputStream.Write (data, 0, data.Length);
			context.Response.Close ();
		}
	}
}
