using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;
using ZALRELIN.Device;
using ZALRELIN.Device.iCloudService;

namespace BackEnd.Tests
{
	public class PhotoTests
	{
		[Fact]
		public void LoadsCameraLibraryAndAlbumsAndGetsTheirFiles ()
		{
			iCloudServiceDevice device = Account.SignIn ();
			var manager = (PhotoManager) device.PhotoManager;

			Assert.True (manager.Load (null, null).Wait ());

			PhotoList camera = manager.Folders.CameraFolder.Items;
			// P1 is in both the camera folder and the Holiday album, so a photo can sit in several
			// folders.
			Assert.Equal (new[] { "P1", "P2" }, camera.Select (photo => photo.Id));
			Assert.Equal ("P3", Assert.Single (manager.Folders.LibraryFolder.Items).Id);
			PhotoFolder holiday = manager.Folders.Find ("Holiday");
			Assert.Equal (new[] { "P1", "P3" }, holiday.Items.Select (photo => photo.Id));
			Photo first = camera.Find ("P1");
			Assert.IsType<CamPhoto> (first);
			// The category follows the folder and the media type: Iphone for camera stills, Video,
			// and Photos for library items.
			Assert.Equal (MediaCategoryType.Iphone, first.Category);
			Assert.Equal (MediaCategoryType.Video, camera.Find ("P2").Category);
			Assert.Equal (MediaCategoryType.Photos, holiday.Items.Find ("P3").Category);

			var storage = new MemoryStorage ();
			byte[] expected = File.ReadAllBytes (Account.DataFile ("files/photos/IMG_0001.PNG"));
			Assert.True (first.Get (storage, null, null).Wait ());
			Assert.Equal (expected, storage ["IMG_0001.PNG"]);
			Assert.Equal (expected, Account.ReadAll (first.Open (FileStreamAccess.Read, FileOptions.None)));
			// Size.Empty is passed; the album thumbnail is stored under the file name Sunset.PNG.
			Assert.True (holiday.GetThumbnail (storage, Size.Empty, null, null).Wait ());
			Assert.Equal (File.ReadAllBytes (Account.DataFile ("files/photos/Sunset.PNG")), storage ["Sunset.PNG"]);
			// For this album, GetThumbnail returns a task that fails rather than a null one.
			Assert.False (manager.Folders.Find ("To sort").GetThumbnail (storage, Size.Empty, null, null).Wait ());
			// The file manager exposes photos under /photos.
			Assert.True (device.FileManager.Exists ("/photos/Sunset.PNG"));
			Assert.False (device.FileManager.Exists ("/photos/Missing.PNG"));
		}
	}
}
