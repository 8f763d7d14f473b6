using System;
using System.Globalization;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Tortador.DroidVC.Helpers;

namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "FuelActivity", Theme = "@style/Theme.AppTheme", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class FuelActivity : CustomActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Fuel);
            UserDialogs.Init(this);
            var entryId = Convert.ToInt32(Intent.GetStringExtra("entryId"));
            var btnBack = FindViewById<Button>(Resource.Id.btnBack);
            var btnSave = FindViewById<Button>(Resource.Id.btnSave);
            var txtOil = FindViewById<EditText>(Resource.Id.txtOil);
            var txtPetrol = FindViewById<EditText>(Resource.Id.txtPetrol);
            var txtDiesel = FindViewById<EditText>(Resource.Id.txtDiesel);
            var txtAdBlue = FindViewById<EditText>(Resource.Id.txtAdBlue);
            FindViewById<TextView>(Resource.Id.txtCarReg).Text = Intent.GetStringExtra("carreg") ?? "";

            btnBack.Click += (c, e) =>
            {
                Finish();
            };

            btnSave.Click += async (c, e) =>
            {
                // Empty or unreadable amounts count as 0.
                decimal.TryParse(txtOil.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var oil);
                decimal.TryParse(txtPetrol.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var petrol);
                decimal.TryParse(txtDiesel.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var diesel);
                decimal.TryParse(txtAdBlue.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var adblue);
                if (oil == 0 && petrol == 0 && diesel == 0 && adblue == 0)
                {
                    Toast.MakeText(this, "Please enter at least one amount", ToastLength.Short).Show();
                    return;
                }
                var ci = CultureInfo.InvariantCulture;
                await PostSection("Fuel", $"api/vc/addfuel?entryId={entryId}&oil={oil.ToString(ci)}&petrol={petrol.ToString(ci)}&diesel={diesel.ToString(ci)}&adblue={adblue.ToString(ci)}", null);
            };
        }
    }
}
