using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using iCloudStub;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.iCloudService;

// The tests share one stand-in service, whose last verification code is read between steps.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace BackEnd.Tests
{
	/// <summary>
	/// The sample account of stubs/data, served in-process on a free loopback port.
	/// </summary>
	static class Account
	{
		public const string AppleId = "alice@example.com";
		private static readonly Lazy<StubServer> server = new Lazy<StubServer> (() => {
			var listener = new TcpListener (IPAddress.Loopback, 0);
			listener.Start ();
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			listener.Stop ();
			var stub = new StubServer (DataFile (string.Empty), port);
			stub.Start ();
			return stub;
		});

		public static StubServer Server {
			get { return server.Value; }
		}

		public static string DataFile (string name)
		{
			string folder = AppContext.BaseDirectory;
			while (!Directory.Exists (Path.Combine (folder, "stubs", "data")))
				folder = Path.GetDirectoryName (folder);
			return Path.Combine (folder, "stubs", "data", name);
		}

		public static iCloudConnection Connection (string password = "correct horse")
		{
			return new iCloudConnection (Server.Url, AppleId, password);
		}

		/// <summary>
		/// Signs in and passes two-step verification with the code the service sent.
		/// </summary>
		public static iCloudServiceDevice SignIn ()
		{
			iCloudConnection connection = Connection ();
			Assert.True (connection.Connect (null, null).Wait ());
			Assert.True (connection.SendVerificationCodeBySms (null).Wait ());
			Assert.True (connection.ValidateVerificationCode (Server.LastCode, null).Wait ());
			return (iCloudServiceDevice) connection.Device;
		}

		/// <summary>
		/// A device whose service is never asked, for the rules that need no account.
		/// </summary>
		public static iCloudServiceDevice Offline ()
		{
			return new iCloudServiceDevice (new iCloudClient ("http://127.0.0.1:9/"));
		}

		public static byte[] ReadAll (Stream stream)
		{
			using (stream) {
				var copy = new MemoryStream ();
				stream.CopyTo (copy);
				return copy.ToArray ();
			}
		}
	}

	class MemoryStorage : IFileConsumer
	{
		public readonly Dictionary<string, MemoryStream> Files = new Dictionary<string, MemoryStream> ();

		public Stream Create (string fileName)
		{
			return Files [fileName] = new MemoryStream ();
		}

		public byte[] this [string fileName] {
			get { return Files [fileName].ToArray (); }
		}
	}
}
