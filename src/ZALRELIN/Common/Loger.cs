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
		/// Numbers match when their digits are equal or, when not strict, when their last seven or
		/// more digits are.
		/// </summary>
		public static bool compare (string a, string b, bool strict)
		{
			string digitsA = Digits (a), digitsB = Digits (b);
			if (digitsA.Length == 0 || digitsB.Length == 0)
				return false;
			if (digitsA == digitsB)
				return true;
			int length = Math.Min (digitsA.Length, digitsB.Length);
			return !strict && length >= MinMatch && digitsA.EndsWith (digitsB.Substring (digitsB.Length - length));
		}

		private static string Digits (string number)
		{
			return number == null ? string.Empty : new string (Array.FindAll (number.ToCharArray (), char.IsDigit));
		}
	}
}
