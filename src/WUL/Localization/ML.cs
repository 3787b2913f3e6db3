namespace WUL.Localization
{
	/// <summary>
	/// Localized texts. No other language is shipped, so every key gives its default text.
	/// </summary>
	public static class ML
	{
		public static string GetText (string key, string text)
		{
			return text;
		}
	}
}
