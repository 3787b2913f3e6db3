using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.iCloudService;

namespace BackEnd.Tests
{
	public class SignInTests
	{
		[Fact]
		public void AWrongPasswordFailsWithTheServicesMessage ()
		{
			iCloudConnection connection = Account.Connection ("wrong");

			IAsyncTask task = connection.Connect (null, null);

			Assert.False (task.Wait ());
			// The service's message is passed through, and no device is created.
			Assert.Equal ("Your Apple ID or password was incorrect.", task.Message);
			Assert.Null (connection.Device);
		}

		[Fact]
		public void TwoStepVerificationTakesOnlyTheSentCode ()
		{
			iCloudConnection connection = Account.Connection ();
			Assert.True (connection.Connect (null, null).Wait ());
			Assert.True (connection.Requires2sa ());
			Assert.True (connection.SendVerificationCodeBySms (null).Wait ());

			// The wrong code is chosen so that it differs from the one actually sent.
			IAsyncTask wrong = connection.ValidateVerificationCode (Account.Server.LastCode == "000000" ? "111111" : "000000", null);
			Assert.False (wrong.Wait ());
			Assert.Equal ("The verification code is incorrect.", wrong.Message);
			// Data loads fail until the code is validated.
			Assert.False (connection.Device.ContactManager.Load (null, null).Wait ());

			Assert.True (connection.ResendVerificationCode (null).Wait ());
			// After a resend, only the newest code validates.
			Assert.True (connection.ValidateVerificationCode (Account.Server.LastCode, null).Wait ());
			Assert.False (connection.Requires2sa ());
			Assert.Equal (Account.AppleId, connection.Device.AccountName ());
			Assert.True (connection.Device.ContactManager.Load (null, null).Wait ());
		}

		[Fact]
		public void ANullConnectionOrDeviceHasNoTwoStepVerification ()
		{
			IDeviceConnection connection = null;

			// These are extension methods, so calling them on null gives a failed task and false
			// instead of throwing.
			IAsyncTask task = connection.ValidateVerificationCode ("123456", null);

			Assert.False (connection.Requires2sa ());
			Assert.False (task.Wait ());
			Assert.Equal ("This connection does not support the current method.", task.Message);
			// A null device reports an empty account name.
			Assert.Equal (string.Empty, ((IMobileDevice) null).AccountName ());
		}
	}
}
