using System;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Tortador.DroidVC.CameraHelper;
using Tortador.DroidVC.Helpers;

namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "StartActivity", Theme = "@style/Theme.AppTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class StartActivity : CustomActivity
    {
        private AlertDialog _dialog;
        private CustomCameraManager _manager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Main);
            UserDialogs.Init(this);
            _manager = new CustomCameraManager(this);

            var txtLoggedInAs = FindViewById<TextView>(Resource.Id.txtLoggedInAs);
            var txtVersion = FindViewById<TextView>(Resource.Id.txtVersion);
            var txtNumberPlate = FindViewById<EditText>(Resource.Id.txtNumberPlate);
            var btnLookup = FindViewById<Button>(Resource.Id.btnLookup);
            var btnPending = FindViewById<Button>(Resource.Id.btnPending);
            var btnPlateRecognition = FindViewById<Button>(Resource.Id.btnPlateRecognition);

            var user = LocalData.GetUserData();
            txtLoggedInAs.Text = "Logged in as " + user.User;
            txtVersion.Text = LocalData.APP_VERSION;
            btnPlateRecognition.Visibility = user.UserSettings.isNumberPlateRead ? ViewStates.Visible : ViewStates.Gone;

            btnLookup.Click += async (c, e) =>
            {
                var carreg = txtNumberPlate.Text;
                if (string.IsNullOrEmpty(carreg))
                {
                    Toast.MakeText(this, GetString(Resource.String.lbl_registrationError), ToastLength.Short).Show();
                    return;
                }
                RunOnUiThread(() => {
                    UserDialogs.Instance.ShowLoading("Please wait...");
                });
                var response = await new WebApiHelper().Post("api/vc/getvehicle?CarReg=" + Uri.EscapeDataString(carreg), null, WebApiHelper.HttpMethod.Post);
                RunOnUiThread(() => {
                    UserDialogs.Instance.HideLoading();
                });
                if (response.isOK)
                {
                    var intent = new Intent(this, typeof(VehicleConfirmActivity));
                    intent.PutExtra("data", response.Content);
                    this.StartActivity(intent);
                    Finish();
                }
                else if (response.StatusCode == "NotFound")
                {
                    var result = await UserDialogs.Instance.PromptAsync(new PromptConfig
                    {
                        Title = "Information",
                        Message = "Vehicle not found. Do you want to add it?",
                        OkText = "Yes",
                        CancelText = "No"
                    });
                    if (result.Ok)
                    {
                        var intent = new Intent(this, typeof(VehicleAddActivity));
                        intent.PutExtra("carreg", carreg);
                        this.StartActivity(intent);
                        Finish();
                    }
                }
                else
                {
                    _dialog = ShowError("Error", "Can not retrieve data. Check your internet connection.");
                }
            };

            btnPending.Click += async (c, e) =>
            {
                RunOnUiThread(() => {
                    UserDialogs.Instance.ShowLoading("Please wait...");
                });
                var response = await new WebApiHelper().Post("api/vc/pending", null, WebApiHelper.HttpMethod.Get);
                RunOnUiThread(() => {
                    UserDialogs.Instance.HideLoading();
                });
                if (response.isOK)
                {
                    var intent = new Intent(this, typeof(PendingActivity));
                    intent.PutExtra("pending", response.Content);
                    this.StartActivity(intent);
                    Finish();
                }
                else
                {
                    _dialog = ShowError("Error", "Can not retrieve data. Check your internet connection.");
                }
            };

            btnPlateRecognition.Click += async (c, e) =>
            {
                var path = await this.TakePhoto(_manager);
                if (string.IsNullOrEmpty(path))
                    return;
                RunOnUiThread(() => {
                    UserDialogs.Instance.ShowLoading("Please wait...");
                });
                var plate = await new WebApiHelper().ReadPlate(path, user.UserSettings.isPlateCountry);
                RunOnUiThread(() => {
                    UserDialogs.Instance.HideLoading();
                });
                // The reader lists its best guess first.
                if (plate?.results == null || plate.results.Count == 0)
                {
                    Toast.MakeText(this, "Number plate not recognised", ToastLength.Short).Show();
                    return;
                }
                txtNumberPlate.Text = plate.results[0].plate;
            };
        }

        /// <summary>
        /// Back is ignored; this is the home screen after sign-in.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            _manager?.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            _manager?.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
