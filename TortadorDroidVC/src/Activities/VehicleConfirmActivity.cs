/*
 * Shows the vehicle record returned by the add screen and, on confirm, loads pending data for that
 * vehicle and opens PendingActivity. OnCreate deserializes the "data" intent extra into a VcFleet
 * and fills the read-only fields. It reveals the signature section only when the vehicle has a
 * note. The confirm handler checks first for a network connection and then for reachability. It
 * shows a loading overlay around a GET to the pending endpoint and passes the response body on as
 * the "pending" extra. Errors from each stage are shown through ShowError, and the dialog is kept
 * in _dialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Tortador.DroidVC.Helpers;
using Newtonsoft.Json;
using Acr.UserDialogs;

namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "VehicleConfirmActivity", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppTheme")]
    public class VehicleConfirmActivity : CustomActivity
    {
        private AlertDialog _dialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.vehicle_confirm);

            UserDialogs.Init(this);

            var data = Intent.GetStringExtra("data") ?? "";

            try 
            {
                 var vehicle = JsonConvert.DeserializeObject<ModelHelper.VcFleet>(data);

                 // When deserialization yields null, no fields are filled and no button handlers
                 // are attached.
                 if (vehicle != null)
                 {
                      var txtCarReg = FindViewById<TextView>(Resource.Id.txtCarReg);
                      var txtCarReg1 = FindViewById<TextView>(Resource.Id.txtCarReg1);
                      var txtMake = FindViewById<TextView>(Resource.Id.txtMake);
                      var txtCustomer = FindViewById<TextView>(Resource.Id.txtCustomer);
                      var txtModel = FindViewById<TextView>(Resource.Id.txtModel);
                      var txtVIN = FindViewById<TextView>(Resource.Id.txtVIN);
                      var btnBack = FindViewById<ImageButton>(Resource.Id.imgBtnBack);
                      var btnConfirm = FindViewById<ImageButton>(Resource.Id.imgBtnConfirm);

                      var uploadSignatureLayout = FindViewById<LinearLayout>(Resource.Id.uploadSignatureLayout);
                      var note = FindViewById<TextView>(Resource.Id.txtNote);


                      // The registration is shown in two separate views.
                      txtCarReg.Text = vehicle.CarReg;
                      txtCarReg1.Text = vehicle.CarReg;
                      txtMake.Text = vehicle.Make;
                      txtModel.Text = vehicle.Model;
                      txtVIN.Text = vehicle.Vin;
                      // A vehicle without a Customer throws here; the exception is caught below
                      // and its text is shown in the error dialog.
                      txtCustomer.Text = vehicle.Customer.Name;

                      // The signature section is hidden by default and shown only when Note is
                      // non-empty; in that case txtNote is also filled.
                      uploadSignatureLayout.Visibility = Android.Views.ViewStates.Gone;

                      if(!string.IsNullOrEmpty(vehicle.Note))
                      {
                        uploadSignatureLayout.Visibility = Android.Views.ViewStates.Visible;
                        note.Text = vehicle.Note;
                      }

                      btnBack.Click += (c, e) =>
                      {
                        StartActivity(typeof(StartActivity));
                        Finish();
                      };

                      btnConfirm.Click += async (c, e) => 
                      {
                           // Two checks run before the request: the static isConnected, then the
                           // awaited isReacheable. If either fails, an error is shown and the user
                           // stays on this screen.
                           if (NetworkCheck.isConnected())
                            {
                                var networkCheck = new NetworkCheck();
                                var isReachable = await networkCheck.isReacheable();

                                if (!isReachable)
                                {
                                    RunOnUiThread(() =>
                                    {
                                        _dialog = ShowError("Error", "Check your internet connection.");
                                    });

                                    return;
                                }

                                RunOnUiThread(() =>
                                {
                                    UserDialogs.Instance.ShowLoading("Please wait...");
                                });

                                var api = new WebApiHelper();
                                // Post is called with HttpMethod.Get and no body, so the fleet id
                                // and update=1 travel only in the query string.
                                var pendingData = await api.Post($"api/vc/pending?vehicle={vehicle.VcFleetId}&update=1", null, WebApiHelper.HttpMethod.Get);

                                RunOnUiThread(() =>
                                {
                                    UserDialogs.Instance.HideLoading();
                                });

                                if (pendingData.isOK)
                                {
                                    var pendingIntent = new Intent(this, typeof(PendingActivity));
                                    // PendingActivity receives the raw response body under the
                                    // "pending" key, and this activity finishes.
                                    pendingIntent.PutExtra("pending", pendingData.Content);
                                    this.StartActivity(pendingIntent);
                                    Finish();

                                }
                                else
                                {
                                    RunOnUiThread(() =>
                                    {
                                        _dialog = ShowError("Error", "Can not retrieve data. Check your internet connection.");

                                        // After a failed load the error dialog is shown, and the
                                        // activity finishes once the user closes it.
                                        _dialog.DismissEvent += (s, a) =>
                                        {
                                            StartActivity(typeof(StartActivity));
                                            Finish();
                                        };
                                    });
                                }


                            }
                            else
                            {
                                RunOnUiThread(() =>
                                {
                                    _dialog = ShowError("Error", "Check your internet connection.");
                                });
                            }

                      };

                 }
            }
            catch(Exception ex)
            {
                // The try covers only the setup in OnCreate; the click handlers run later, outside
                // it, so their exceptions are not caught here. Setup errors show the full
                // exception text.
                RunOnUiThread(() =>
                {
                    _dialog = ShowError("Error", ex.ToString());
                });
            }
        }
    }
}
