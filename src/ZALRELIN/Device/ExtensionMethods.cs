namespace ZALRELIN.Device
{
	using iCloudService;

	public static class ExtensionMethods
	{
		/// <summary>
		/// Only an iCloud connection can require two-step verification. Any other connection, or
		/// null, reports false.
		/// </summary>
		public static bool Requires2sa (this IDeviceConnection connection)
		{
			var iCloudCon = connection as IiCloudConnection;
			return iCloudCon != null && iCloudCon.Requires2sa;
		}

		public static IAsyncTask ValidateVerificationCode (this IDeviceConnection connection, string code,
			object userState)
		{
			var iCloudCon = connection as IiCloudConnection;
			if (iCloudCon != null)
				return iCloudCon.ValidateVerificationCode (code, userState);
			// A connection without iCloud support gets a DummyAsyncTask carrying false and an
			// error message instead of null, so callers handle one return type.
			return new DummyAsyncTask (false, "This connection does not support the current method.", null, userState);
		}

		public static IAsyncTask SendVerificationCodeBySms (this IDeviceConnection connection, object userState)
		{
			var iCloudCon = connection as IiCloudConnection;
			if (iCloudCon != null)
				return iCloudCon.SendVerificationCodeBySms (userState);
			return new DummyAsyncTask (false, "This connection does not support the current method.", null, userState);
		}

		public static IAsyncTask ResendVerificationCode (this IDeviceConnection connection, object userState)
		{
			var iCloudCon = connection as IiCloudConnection;
			if (iCloudCon != null)
				return iCloudCon.ResendVerificationCode (userState);
			return new DummyAsyncTask (false, "This connection does not support the current method.", null, userState);
		}

		public static string AccountName (this IMobileDevice device)
		{
			var device2 = device as iCloudServiceDevice;
			if (device2 != null)
				return device2.iCloudClient.AccountName;
			// A device that is not an iCloud device, or null, yields an empty string, never null.
			return string.Empty;
		}
	}
}
