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
    [Activity(Label = "DetailsActivity", Theme = "@style/Theme.AppTheme", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class DetailsActivity : CustomActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Details);
            UserDialogs.Init(this);
            var entryId = Convert.ToInt32(Intent.GetStringExtra("entryId"));
            var btnBack = FindViewById<Button>(Resource.Id.btnBack);
            var btnSave = FindViewById<Button>(Resource.Id.btnSave);
            var txtMileage = FindViewById<EditText>(Resource.Id.txtMileage);
            var txtFuel = FindViewById<EditText>(Resource.Id.txtFuelText);
            var txtNotes = FindViewById<EditText>(Resource.Id.txtNotes);
            FindViewById<TextView>(Resource.Id.txtCarReg).Text = Intent.GetStringExtra("carreg") ?? "";

            btnBack.Click += (c, e) =>
            {
                Finish();
            };

            btnSave.Click += async (c, e) =>
            {
                if (!int.TryParse(txtMileage.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var mileage))
                {
                    Toast.MakeText(this, "Please enter the mileage", ToastLength.Short).Show();
                    return;
                }
                // An empty or unreadable fuel level is sent as 0.
                decimal.TryParse(txtFuel.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var fuel);
                var ci = CultureInfo.InvariantCulture;
                await PostSection("Details", $"api/vc/adddetails?entryId={entryId}&mileage={mileage.ToString(ci)}&fuel={fuel.ToString(ci)}&notes={Uri.EscapeDataString(txtNotes.Text ?? "")}", null);
            };
        }
    }
}
