using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Paths with '/' separators, whatever the machine's own separator is.
	/// </summary>
	public static class UnixPath
	{
		public static string Combine (params string[] parts)
		{
			string path = string.Empty;
			foreach (string part in parts) {
				if (string.IsNullOrEmpty (part))
					continue;
				path = path.Length == 0 ? part : path.TrimEnd ('/') + "/" + part.TrimStart ('/');
			}
			return path;
		}

		public static string GetDirectoryName (string path)
		{
			int slash = path.LastIndexOf ('/');
			return slash < 0 ? string.Empty : path.Substring (0, slash);
		}

		public static string GetFileName (string path)
		{
			return path.Substring (path.LastIndexOf ('/') + 1);
		}

		public static string ChangeExtension (string path, string extension)
		{
			int dot = path.LastIndexOf ('.');
			if (dot > path.LastIndexOf ('/'))
				path = path.Substring (0, dot);
			return path + "." + extension.TrimStart ('.');
		}
	}

	/// <summary>
	/// Times kept as seconds since 2001-01-01 UTC.
	/// </summary>
	public static class DateTimeUtils
	{
		private static readonly DateTime Epoch2001 = new DateTime (2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		public static DateTime DateTimeFrom2001 (double seconds, DateTimeKind kind)
		{
			DateTime time = Epoch2001.AddSeconds (seconds);
			return kind == DateTimeKind.Utc ? time : time.ToLocalTime ();
		}

		public static double ToEpoch2001 (DateTime time)
		{
			return (time.ToUniversalTime () - Epoch2001).TotalSeconds;
		}
	}

	public static class ContactName
	{
		/// <summary>
		/// The full name when one is set, else the set name parts joined by spaces.
		/// </summary>
		public static string GetFullName (string fullName, string first, string middle, string last, string prefix, string suffix)
		{
			if (!string.IsNullOrEmpty (fullName))
				return fullName;
			return string.Join (" ", Array.FindAll (new[] { prefix, first, middle, last, suffix }, part => !string.IsNullOrEmpty (part)));
		}
	}
}
