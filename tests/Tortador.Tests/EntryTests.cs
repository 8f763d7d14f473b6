using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Tortador.DroidVC.Helpers;
using Xunit;

namespace Tortador.Tests
{
    public class SignInTests : DeviceTest
    {
        [Fact]
        public void Good_password_opens_the_start_screen_and_keeps_token_and_credentials()
        {
            SignIn();
            Assert.Contains("TextView txtLoggedInAs: \"Logged in as Alice Walker\"", phone.Last);
            Assert.Equal(("alice", "alice123"), (phone.Pref("keepUsername"), phone.Pref("keepPassword")));
            Assert.True(DateTime.Parse(phone.Pref("tokenExpiryDate")).ToUniversalTime() > DateTime.UtcNow);
        }

        [Fact]
        public void Wrong_password_shows_the_incorrect_login_dialog()
        {
            Boot();
            phone.Do("type txtUsername alice");
            phone.Do("type txtPassword nope");
            Assert.Contains("Incorrect login details. Please try again", phone.Do("click btnLogin"));
            Assert.Null(phone.Pref("keepUsername"));
        }

        [Fact]
        public void A_second_run_with_a_valid_token_skips_to_the_start_screen()
        {
            var home = SignIn().Home;
            Assert.StartsWith("[StartActivity]", Boot(home).Last);
        }

        [Fact]
        public void An_expired_token_with_kept_credentials_signs_in_by_itself()
        {
            var home = SignIn().Home;
            var prefs = Path.Combine(phone.Documents, "shared_prefs", "Variables.json");
            phone.Dispose();
            phone = null;
            var values = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(File.ReadAllText(prefs));
            values["tokenExpiryDate"] = DateTime.UtcNow.AddHours(-1).ToString("o");
            values["token"] = "expired";
            File.WriteAllText(prefs, JsonConvert.SerializeObject(values));
            Assert.StartsWith("[StartActivity]", Boot(home).Last);
            Assert.NotEqual("expired", phone.Pref("token"));
        }
    }

    public class VehicleTests : DeviceTest
    {
        [Fact]
        public void Lookup_shows_the_vehicle_and_its_note_only_when_it_has_one()
        {
            SignIn();
            phone.Do("type txtNumberPlate ab12cde");
            var screen = phone.Do("click btnLookup");
            Assert.Contains("TextView txtMake: \"Ford\"", screen);
            Assert.Contains("TextView txtVIN: \"WF0AXXGCDA1234567\"", screen);
            Assert.Contains("TextView txtCustomer: \"Northside Motors\"", screen);
            Assert.DoesNotContain("txtNote", screen);
            phone.Do("click imgBtnBack");
            phone.Do("type txtNumberPlate KL19 MNO");
            Assert.Contains("TextView txtNote: \"Spare key in office\"", phone.Do("click btnLookup"));
        }

        [Fact]
        public void Lookup_refuses_an_empty_reg_and_offers_to_add_an_unknown_one()
        {
            SignIn();
            Assert.Contains("toast: Please enter the registration", phone.Do("click btnLookup"));
            phone.Do("type txtNumberPlate ZZ99 ZZZ");
            Assert.Contains("buttons: [No] [Yes]", phone.Do("click btnLookup"));
            var add = phone.Do("press Yes");
            Assert.StartsWith("[VehicleAddActivity]", add);
            Assert.Contains("EditText txtCarReg: \"ZZ99 ZZZ\"", add);
        }

        [Fact]
        public void Add_vehicle_checks_each_field_then_confirms_what_was_sent()
        {
            SignIn();
            phone.Do("type txtNumberPlate ZZ99 ZZZ");
            phone.Do("click btnLookup");
            phone.Do("press Yes");
            Assert.Contains("toast: Please select a customer", phone.Do("click imgBtnConfirm"));
            phone.Do("select spCustomerId Southgate Leasing");
            Assert.Contains("toast: Please enter the make", phone.Do("click imgBtnConfirm"));
            phone.Do("type txtMake Skoda");
            Assert.Contains("toast: Please enter the model", phone.Do("click imgBtnConfirm"));
            phone.Do("type txtModel Octavia");
            phone.Do("type txtCarReg");
            Assert.Contains("toast: Please enter the registration", phone.Do("click imgBtnConfirm"));
            phone.Do("type txtCarReg ZZ99 ZZZ");
            var confirm = phone.Do("click imgBtnConfirm");
            Assert.StartsWith("[VehicleConfirmActivity]", confirm);
            Assert.Contains("TextView txtModel: \"Octavia\"", confirm);
            Assert.Contains("TextView txtCustomer: \"Southgate Leasing\"", confirm);
        }

        [Fact]
        public void A_failed_add_offers_to_try_again_from_the_start_screen()
        {
            SignIn();
            phone.Do("type txtNumberPlate ZZ99 ZZZ");
            phone.Do("click btnLookup");
            phone.Do("press Yes");
            phone.Do("select spCustomerId 1");
            phone.Do("type txtMake Skoda");
            phone.Do("type txtModel Octavia");
            phone.Do("network off");
            Assert.Contains("buttons: [OK]", phone.Do("click imgBtnConfirm"));
            Assert.StartsWith("[StartActivity]", phone.Do("press OK"));
        }
    }

    public class PendingTests : DeviceTest
    {
        [Fact]
        public void Confirm_opens_an_entry_that_the_pending_list_shows()
        {
            OpenEntry();
            Assert.Matches(@"\[0\] TextView carreg: ""AB12 CDE"" \| TextView model: ""Ford Focus"" \| TextView customer: ""Northside Motors"" \| TextView datetime: ""\d\d/\d\d/\d{4} \d\d:\d\d""", phone.Last);
            phone.Do("click imageView6");
            Assert.Contains("(1 rows)", phone.Do("click btnPending"));
        }

        [Fact]
        public void The_entry_dialog_lists_active_services_by_name_and_completes_when_required_ones_are_done()
        {
            OpenEntry("GH68 JKL");
            var dialog = phone.Do("row listPending 0");
            Assert.Contains("[0] ImageView ivIcon @drawable/problem | TextView tvCode: \"Damages\"\n    [1] ImageView ivIcon @drawable/warning | TextView tvCode: \"Details\"\n    [2] ImageView ivIcon @drawable/problem | TextView tvCode: \"Images\"\n    [3] ImageView ivIcon @drawable/warning | TextView tvCode: \"Parking Bay\"", dialog);
            Assert.DoesNotContain("btnComplete", dialog);
            phone.Do("click btnClose");

            OpenService("Parking Bay");
            phone.Do("select spParkingBays Bay B1");
            phone.Do("click imageView7");
            Assert.Contains("toast: Parking Bay successfully added", phone.Do("press No"));
            Assert.Contains("toast: Section already completed", OpenService("Parking Bay"));
            phone.Do("click btnClose");
            OpenService("Details");
            phone.Do("type txtMileage 100");
            phone.Do("click btnSave");
            var done = phone.Do("row listPending 0");
            Assert.Contains("Button btnComplete: \"Complete\"", done);
            var after = phone.Do("click btnComplete");
            Assert.Contains("ListView listPending (0 rows)", after);
            Assert.Contains("toast: Entry successfully completed", after);
        }
    }

    public class ParkingBayTests : DeviceTest
    {
        [Fact]
        public void Parking_bay_offers_the_customers_bays_and_posts_without_a_photo()
        {
            OpenEntry();
            var screen = OpenService("Parking Bay");
            Assert.Contains("Spinner spParkingBays: [Select parking bay] of (Select parking bay | Bay A1 | Bay A2 | Bay A3)", screen);
            Assert.Contains("toast: Please select a parking bay", phone.Do("click imageView7"));
            phone.Do("select spParkingBays Bay A2");
            phone.Do("type txtComment Near the gate");
            phone.Do("click imageView7");
            Assert.StartsWith("[PendingActivity]", phone.Do("press No"));
            Assert.Contains("@drawable/tick | TextView tvCode: \"Parking Bay\"", phone.Do("row listPending 0"));
            var entry = phone.Api("api/vc/pending").Single();
            Assert.Equal(("Bay A2", "Near the gate"), ((string)entry["VcParkingBay"]["ParkingBay"], (string)entry["VcParkingBay"]["Notes"]));
            var row = phone.Rows<DatabaseService.ParkingTable>().Single();
            Assert.Equal(("Bay A2", null, true), (row.ParkingBay, row.ImageUrl, row.Synced));
        }

        [Fact]
        public void Parking_bay_photo_is_kept_locally_and_a_cancelled_photo_stays()
        {
            OpenEntry();
            OpenService("Parking Bay");
            phone.Do("select spParkingBays Bay A1");
            phone.Do("click imageView7");
            Assert.Contains("camera: waiting for a photo", phone.Do("press Yes"));
            var cancelled = phone.Do("photo cancel");
            Assert.Contains("toast: User has cancelled the operation", cancelled);
            Assert.StartsWith("[ParkingBayActivity]", phone.Do("screen"));
            phone.Do("click imageView7");
            phone.Do("press Yes");
            Assert.StartsWith("[PendingActivity]", phone.Do("photo " + Pictures.Make("BAY")));
            var row = phone.Rows<DatabaseService.ParkingTable>().Single();
            Assert.StartsWith(Path.Combine(phone.Documents, "CameraPics"), row.ImageUrl);
            // The camera's 900x200 picture is scaled to fit the user's 800x600.
            Assert.Equal((800, 178), (SkiaSharp.SKBitmap.DecodeBounds(row.ImageUrl).Width, SkiaSharp.SKBitmap.DecodeBounds(row.ImageUrl).Height));
        }
    }
}
