// Starts the stand-in iCloud service: dotnet run --project stubs/iCloudStub -- <dataFolder> <port>
using System;
using System.Threading;

namespace iCloudStub
{
	static class Program
	{
		static int Main (string[] args)
		{
			if (args.Length != 2) {
				Console.Error.WriteLine ("usage: iCloudStub <dataFolder> <port>");
				return 2;
			}
			var server = new StubServer (args [0], int.Parse (args [1]));
			server.Start ();
			Console.WriteLine ("iCloud stand-in serving " + args [0] + " at " + server.Url);
			Thread.Sleep (Timeout.Infinite);
			return 0;
		}
	}
}
