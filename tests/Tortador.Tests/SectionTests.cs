using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Newtonsoft.Json.Linq;
using Tortador.DroidVC.Helpers;
using Xunit;

namespace Tortador.Tests
{
    static class Blob
    {
        /// <summary>A blob URL answers 200 without a key (the container is public).</summary>
        public static void Opens(string url)
        {
            Assert.StartsWith("http://127.0.0.1:10001/tortador/data/", url);
            using var http = new HttpClient();
            Assert.True(http.GetAsync(url).Result.IsSuccessStatusCode, url);
        }
    }

    public class ImagesTests : DeviceTest
    {
        void AddPhoto(string state, string text)
        {
            phone.Do("click btnAddImage");
            phone.Do("press " + state);
            phone.Do("photo " + Pictures.Make(text));
        }

        /// <summary>Runs a command while VC_STORAGE points at a port where nothing answers.</summary>
        string WithStorageDown(string command)
        {
            var storage = Environment.GetEnvironmentVariable("VC_STORAGE");
            Environment.SetEnvironmentVariable("VC_STORAGE", storage.Replace(":10001/", ":10009/"));
            try
            {
                return phone.Do(command);
            }
            finally { Environment.SetEnvironmentVariable("VC_STORAGE", storage); }
        }

        [Fact]
        public void Photos_are_saved_offline_then_uploaded_and_posted_by_the_job()
        {
            OpenEntry();
            OpenService("Images");
            Assert.Contains("toast: Please add at least one image", phone.Do("click btnSave"));
            AddPhoto("Before", "ONE");
            AddPhoto("After", "TWO");
            phone.Do("rowclick gvImages 0 btnCloseImageDelete");
            Assert.Contains("(1 rows)", phone.Do("press Yes"));
            // The first cell now shows TWO, and its note belongs to TWO.
            phone.Do("rowclick gvImages 0 btnMessageImageItem");
            phone.Do("type EditText DENT ON DOOR");
            phone.Do("press OK");
            AddPhoto("After", "THREE");
            phone.Do("network off");
            Assert.Contains("toast: Images saved", phone.Do("click btnSave"));
            Assert.Contains("(waiting for network)", phone.Do("jobs"));
            Assert.False(phone.Rows<DatabaseService.DamageTable>().Single().Synced);

            Assert.Contains("toast: 2 images has been synced", phone.Do("network on"));
            Assert.True(phone.Rows<DatabaseService.DamageTable>().Single().Synced);
            var images = phone.Api("api/vc/pending")[0]["VcDamage"]["Images"];
            Assert.Equal(new[] { "DENT ON DOOR", null }, images.Select(i => (string)i["Notes"]));
            foreach (var i in images) Blob.Opens((string)i["EndPoint"]);
            phone.Do("click btnClose");
            phone.Do("click imageView6");
            phone.Do("click btnPending");
            Assert.Contains("@drawable/tick | TextView tvCode: \"Images\"", phone.Do("row listPending 0"));
        }

        [Fact]
        public void A_failed_upload_leaves_the_row_unsynced_and_posts_nothing()
        {
            OpenEntry();
            OpenService("Images");
            AddPhoto("Before", "ONE");
            Assert.DoesNotContain("synced", WithStorageDown("click btnSave"));
            Assert.False(phone.Rows<DatabaseService.DamageTable>().Single().Synced);
            Assert.Equal(JTokenType.Null, phone.Api("api/vc/pending")[0]["VcDamage"].Type);
        }

        [Fact]
        public void A_retry_posts_the_images_uploaded_on_an_earlier_run_even_when_uploads_now_fail()
        {
            OpenEntry();
            OpenService("Images");
            AddPhoto("Before", "ONE");
            var token = phone.Pref("token");
            LocalData.AddData("token", "expired");
            phone.Do("click btnSave");
            LocalData.AddData("token", token);
            Assert.True(JArray.Parse(phone.Rows<DatabaseService.DamageTable>().Single().Images)[0].Value<bool>("Uploaded"));
            phone.Do("click btnClose");
            OpenService("Images");
            AddPhoto("After", "TWO");
            WithStorageDown("click btnSave");
            Assert.Equal(new[] { true, false }, phone.Rows<DatabaseService.DamageTable>().Select(r => r.Synced));
            Blob.Opens((string)phone.Api("api/vc/pending")[0]["VcDamage"]["Images"].Single()["EndPoint"]);
        }

        [Fact]
        public void A_parking_photo_reaches_blob_storage_and_the_entry()
        {
            OpenEntry();
            OpenService("Parking Bay");
            phone.Do("select spParkingBays Bay A3");
            phone.Do("click imageView7");
            phone.Do("press Yes");
            phone.Do("photo " + Pictures.Make("BAY"));
            Blob.Opens((string)phone.Api("api/vc/pending")[0]["VcParkingBay"]["ImageUrl"]);
            Assert.True(phone.Rows<DatabaseService.ParkingTable>().Single().Synced);
        }
    }

    public class SectionScreenTests : DeviceTest
    {
        JToken Entry() => phone.Api("api/vc/pending")[0];

        [Fact]
        public void Details_needs_a_mileage_and_records_the_note()
        {
            OpenEntry();
            OpenService("Details");
            Assert.Contains("toast: Please enter the mileage", phone.Do("click btnSave"));
            phone.Do("type txtMileage 45210");
            phone.Do("type txtFuelText 3.5");
            phone.Do("type txtNotes Scratch on door & boot");
            Assert.Contains("toast: Details successfully added", phone.Do("click btnSave"));
            var note = Entry()["VcServiceNote"];
            Assert.Equal((45210, 3.5m, "Scratch on door & boot"), ((int)note["Mileage"], (decimal)note["Fuel"], (string)note["Notes"]));
        }

        [Fact]
        public void Fuel_refuses_all_empty_amounts_and_records_the_rest_as_zero()
        {
            OpenEntry();
            OpenService("Fuel");
            Assert.Contains("toast: Please enter at least one amount", phone.Do("click btnSave"));
            phone.Do("type txtPetrol 20.5");
            phone.Do("click btnSave");
            var fuel = Entry()["VcFuel"];
            Assert.Equal((20.5m, 0m, 0m, 0m), ((decimal)fuel["Petrol"], (decimal)fuel["Oil"], (decimal)fuel["Diesel"], (decimal)fuel["AdBlue"]));
            Assert.Contains("@drawable/tick | TextView tvCode: \"Fuel\"", phone.Do("row listPending 0"));
        }

        [Fact]
        public void Codes_lists_the_customers_ordinary_codes_and_posts_the_chosen_ones()
        {
            OpenEntry();
            var screen = OpenService("Codes");
            Assert.Contains("(3 rows)", screen);
            Assert.DoesNotContain("Bay A1", screen);
            Assert.Contains("toast: Please select at least one code", phone.Do("click btnSave"));
            phone.Do("rowclick lvCodesView 0 checkbox");
            phone.Do("rowclick lvCodesView 1 checkbox");
            Assert.Contains("toast: Please enter a quantity", phone.Do("click btnSave"));
            phone.Do("type txtQuantity 3");
            phone.Do("click btnSave");
            var codes = Entry()["VcCodes"].Select(c => ((string)c["Name"], (double)c["Quantity"]));
            Assert.Equal(new[] { ("WASH", 1.0), ("SCRW", 3.0) }, codes);
        }

        [Fact]
        public void Signature_needs_strokes_and_a_name_then_posts_the_uploaded_image()
        {
            OpenEntry();
            OpenService("Signature");
            phone.Do("type txtSignatureName John Smith");
            Assert.Contains("toast: Please sign", phone.Do("click btnSave"));
            phone.Do("draw signature_canvas 10,10 60,40 120,20");
            phone.Do("type txtSignatureName");
            Assert.Contains("toast: Please enter the name", phone.Do("click btnSave"));
            phone.Do("type txtSignatureName John Smith");
            Assert.Contains("toast: Signature successfully added", phone.Do("click btnSave"));
            var signature = Entry()["VcSignatures"];
            Assert.Equal("John Smith", (string)signature["Name"]);
            Blob.Opens((string)signature["Endpoint"]);
        }
    }

    public class DamagesTests : DeviceTest
    {
        [Fact]
        public void Marked_damage_is_saved_for_sync_and_shows_as_existing_on_the_next_entry()
        {
            OpenEntry();
            OpenService("Damages");
            Assert.Contains("toast: Please mark a damage first", phone.Do("click btnSave"));
            Assert.Contains("toast: Please mark a damage first", phone.Do("click btnAddImage"));
            phone.Do("tap imgView 100 60");
            phone.Do("select spDamageType Scratch");
            phone.Do("type txtNotes long scratch");
            phone.Do("tap imgView 300 150");
            phone.Do("click btnAddImage");
            phone.Do("photo " + Pictures.Make("DENT"));
            phone.Do("click btnAddImage");
            phone.Do("photo " + Pictures.Make("DOOR"));
            phone.Do("row lvPoints 1");
            Assert.Contains("buttons: [Delete] [Close]", phone.Do("row viewPager 0"));
            phone.Do("press Close");
            var saved = phone.Do("click btnSave");
            Assert.Contains("toast: Damages saved", saved);
            Assert.Contains("toast: 3 images has been synced", saved);

            var diagram = phone.Api("api/vc/pending")[0]["VcDiagram"];
            Blob.Opens((string)diagram["MainImage"]);
            var points = diagram["Points"];
            Assert.Equal(new[] { ("Dent", 25f, 20f), ("Scratch", 75f, 50f) }, points.Select(p => ((string)p["DamageType"], (float)p["Xp"], (float)p["Yp"])));
            Blob.Opens((string)points[1]["AdditionalImages"][0]["EndPoint"]);
            Assert.True(phone.Rows<DatabaseService.DiagramTable>().Single().Synced);

            phone.Api("api/vc/complete?id=" + (int)phone.Api("api/vc/pending")[0]["VcEntriesId"], HttpMethod.Post);
            phone.Do("click btnClose");
            phone.Do("click imageView6");
            phone.Do("type txtNumberPlate AB12 CDE");
            phone.Do("click btnLookup");
            phone.Do("click imgBtnConfirm");
            var next = OpenService("Damages");
            Assert.Contains("(2 rows)", next);
            Assert.Contains("(existing)", next);
            // A photo that no longer downloads leaves its page blank.
            var photo = new Uri((string)points[1]["AdditionalImages"][0]["EndPoint"]);
            new CloudBlockBlob(photo, CloudStorageAccount.Parse(Environment.GetEnvironmentVariable("VC_STORAGE")).Credentials).DeleteAsync().Wait();
            Assert.Contains("ImageView (empty)", phone.Do("row lvPoints 1"));
            var viewer = phone.Do("row viewPager 0");
            Assert.Contains("buttons: [Close]", viewer);
            Assert.DoesNotContain("[Delete]", viewer);
        }
    }

    public class PlateTests : DeviceTest
    {
        [Fact]
        public void The_plate_reader_returns_the_letters_of_a_plate_photo()
        {
            var plate = new WebApiHelper().ReadPlate(Pictures.Make("AB12 CDE"), "gb").Result;
            Assert.Equal("AB12CDE", plate.results[0].plate);
        }

        [Fact]
        public void A_plate_photo_fills_the_registration_and_a_blank_one_gives_a_toast()
        {
            SignIn();
            phone.Do("click btnPlateRecognition");
            Assert.Contains("EditText txtNumberPlate: \"KL19MNO\"", phone.Do("photo " + Pictures.Make("KL19 MNO")));
            Assert.StartsWith("[VehicleConfirmActivity]", phone.Do("click btnLookup"));
            phone.Do("click imgBtnBack");
            phone.Do("click btnPlateRecognition");
            var blank = phone.Do("photo " + Pictures.Make(""));
            Assert.Contains("toast: Number plate not recognised", blank);
            Assert.DoesNotContain("txtNumberPlate: \"KL", blank);
        }

        [Fact]
        public void A_refused_camera_permission_gives_a_toast()
        {
            SignIn();
            phone.Do("deny camera");
            Assert.Contains("toast: Permissions not granted to access camera or storage", phone.Do("click btnPlateRecognition"));
        }

        [Fact]
        public void The_plate_button_is_only_shown_to_users_who_read_plates()
        {
            SignIn("bob", "bob123");
            Assert.DoesNotContain("btnPlateRecognition", phone.Last);
        }
    }
}
