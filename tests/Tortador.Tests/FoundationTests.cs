using System;
using System.IO;
using System.Linq;
using Tortador.DroidVC.Helpers;
using Xunit;

namespace Tortador.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void DatabaseService_keeps_errors_and_parking_jobs_until_synced()
        {
            var home = Directory.CreateTempSubdirectory("vc-db-").FullName;
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", home);
            var db = new DatabaseService();

            Assert.True(db.AddError("boom").Status);
            Assert.Equal("boom", db.GetErrors().Single().Message);

            Assert.True(db.AddParkingJob(new DatabaseService.ParkingTable { EntryId = 7, CodeId = 2, ParkingBay = "Bay A2", ImageUrl = "/tmp/p.jpg" }).Status);
            var job = db.GetParkingJobs().Single();
            Assert.Equal(("Bay A2", false), (job.ParkingBay, job.Synced));
            job.Synced = true;
            Assert.True(db.UpdateParkingJob(job).Status);
            Assert.Empty(db.GetParkingJobs());
        }

        [Fact]
        public void A_photo_without_an_orientation_tag_is_decoded_unturned()
        {
            var bitmap = ImageHelper.DecodeSmallFile(Pictures.Make("ONE"), 900, 200).Result;
            Assert.Equal((900, 200), (bitmap.Width, bitmap.Height));
        }

        [Fact]
        public void TypeRegistrations_map_the_gif_library_to_its_managed_types()
        {
            var registrations = typeof(Felipecsl.GifImageViewLib.GifImageView).Assembly.GetType("Java.Interop.__TypeRegistrations");
            registrations.GetMethod("RegisterPackages").Invoke(null, null);
            Assert.Equal(typeof(Felipecsl.GifImageViewLib.GifImageView), Java.Interop.TypeManager.GetJavaToManagedType("com/felipecsl/gifimageview/library/GifImageView"));
            Assert.Null(Java.Interop.TypeManager.GetJavaToManagedType("com/felipecsl/gifimageview/library/Missing"));
        }
    }

    public class LoginTests : DeviceTest
    {
        [Fact]
        public void Login_screen_shows_the_manifest_version_and_refuses_empty_fields()
        {
            Boot();
            Assert.StartsWith("[LoginActivity]", phone.Last);
            Assert.Contains("TextView appVersion: \"1.0\"", phone.Last);
            Assert.Contains("toast: Username or password is empty", phone.Do("click btnLogin"));
        }

        [Fact]
        public void Without_network_the_connection_dialog_shows_and_closes()
        {
            Boot();
            phone.Do("network off");
            phone.Do("type txtUsername a");
            phone.Do("type txtPassword b");
            Assert.Contains("<dialog> Error\n  Please check internet connection\n  buttons: [Close]", phone.Do("click btnLogin"));
            Assert.DoesNotContain("<dialog>", phone.Do("press Close"));
        }
    }
}
