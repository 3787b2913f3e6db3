using System;

namespace ZALRELIN.Common
{
	public static class Loger
	{
		public static void WriteLine (string text, Exception exc)
		{
			Console.Error.WriteLine (text);
		}
	}

	public static class PhoneNumberUtils
	{
		private const int MinMatch = 7;

		/// <summary>
		/// Numbers match when their digits are equal or, when not strict, when, with the leading
		/// zeros of both dropped, one ends with the other in seven or more digits; so a national
		/// number with its trunk prefix 0 matches the same number with + or 00 and a country code.
		/// </summary>
		public static bool compare (string a, string b, bool strict)
		{
			string digitsA = Digits (a), digitsB = Digits (b);
			if (digitsA.Length == 0 || digitsB.Length == 0)
				return false;
			if (digitsA == digitsB)
				return true;
			digitsA = digitsA.TrimStart ('0');
			digitsB = digitsB.TrimStart ('0');
			int length = Math.Min (digitsA.Length, digitsB.Length);
			return !strict && length >= MinMatch && digitsA.EndsWith (digitsB.Substring (digitsB.Length - length));
		}

		private static string Digits (string number)
		{
			return number == null ? string.Empty : new string (Array.FindAll (number.ToCharArray (), char.IsDigit));
		}
	}
}
