/*
 * Collects a new vehicle's details for a customer, posts them to the web API, and hands the
 * created vehicle to the confirmation screen. OnCreate reads an optional registration from the
 * intent and fills a spinner with a placeholder followed by the cached customers sorted by name.
 * It then wires two buttons. The confirm handler validates the form and shows a loading overlay
 * around the POST. On success it starts VehicleConfirmActivity with the response body; on failure
 * it shows a non-cancellable prompt that can return to StartActivity. The back button always goes
 * to StartActivity and finishes this activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Tortador.DroidVC.Helpers;
using Newtonsoft.Json;

namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "VehicleAddActivity", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppTheme")]
    public class VehicleAddActivity : CustomActivity
    {
        private AlertDialog _dialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.vehicle_add);
            // The registration arrives as an intent extra and prefills txtCarReg; with no extra
            // the field starts empty.
            var carreg = Intent.GetStringExtra("carreg") ?? "";
            var btnBack = FindViewById<ImageView>(Resource.Id.imgBtnBack);
            var btnConfirm = FindViewById<ImageView>(Resource.Id.imgBtnConfirm);
            var spCustomers = FindViewById<Spinner>(Resource.Id.spCustomerId);
            var txtMake = FindViewById<EditText>(Resource.Id.txtMake);
            var txtModel = FindViewById<EditText>(Resource.Id.txtModel);
            var txtCarReg = FindViewById<EditText>(Resource.Id.txtCarReg);
            var txtVIN = FindViewById<EditText>(Resource.Id.txtVIN);

            UserDialogs.Init(this);

            btnBack.Click += (c, e) =>
            {
               StartActivity(typeof(StartActivity));
               Finish();
            };

            var data = LocalData.GetCachedData();
            // Sorting here fixes the spinner order: customer i in this list is shown at spinner
            // position i + 1, after the placeholder.
            var customers = data.Customers.OrderBy(x => x.Name).ToList();


            txtCarReg.Text = carreg;
            var list = new List<string>();
            list.Add(Resources.GetString(Resource.String.pleaseSelect));
            foreach (var customer in customers)
            {
                list.Add(customer.Name);
            }

            // The same layout resource is used for the closed spinner item and for its drop-down
            // rows.
            var adapter = new ArrayAdapter(this, Resource.Drawable.items_customer, list);
            adapter.SetDropDownViewResource(Resource.Drawable.items_customer);

            spCustomers.Adapter = adapter;

            btnConfirm.Click += async (c, e) =>
            {

                // Position 0 is the placeholder from the string resource, whatever its text.
                if(spCustomers.SelectedItemPosition == 0)
                {
                    Toast.MakeText(this, GetString(Resource.String.vehicleAdd_customerError), ToastLength.Short).Show();
                    return;
                }

                if(string.IsNullOrEmpty(txtMake.Text))
                {
                    Toast.MakeText(this, GetString(Resource.String.lbl_makeError), ToastLength.Short).Show();
                    return;
                }

                if (string.IsNullOrEmpty(txtModel.Text))
                {
                    Toast.MakeText(this, GetString(Resource.String.lbl_modelError), ToastLength.Short).Show();
                    return;
                }

                if (string.IsNullOrEmpty(txtCarReg.Text))
                {
                    Toast.MakeText(this, GetString(Resource.String.lbl_registrationError), ToastLength.Short).Show();
                    return;
                }

                // The customer is found again by its display name rather than by spinner position;
                // if two customers share a name, the first in sorted order is taken.
                var cust = customers.Where(x => x.Name == spCustomers.SelectedItem.ToString()).FirstOrDefault();

                RunOnUiThread(() =>
                {
                    UserDialogs.Instance.ShowLoading("Please wait...");
                });

                var webApi = new WebApiHelper();
                // Field values go into the query string escaped, and the body is null. VIN may be
                // empty because it is not checked above.
                var response = await webApi.Post($"api/vc/addvehicle?customerId={cust.VcCustomerId}&make={Uri.EscapeDataString(txtMake.Text)}&model={Uri.EscapeDataString(txtModel.Text)}&carreg={Uri.EscapeDataString(txtCarReg.Text)}&vin={Uri.EscapeDataString(txtVIN.Text)}", null, WebApiHelper.HttpMethod.Post);

                RunOnUiThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                });

                // The response body is passed on unchanged as the "data" extra, which
                // VehicleConfirmActivity deserializes as a vehicle record.
                if (response.isOK)
                {
                    var vehicleConfirmIntent = new Intent(this, typeof(VehicleConfirmActivity));
                    vehicleConfirmIntent.PutExtra("data", response.Content);
                    this.StartActivity(vehicleConfirmIntent);
                    Finish();
                }
                else
                {
                    var config = new PromptConfig
                    {
                        OkText = "OK",
                        Title = "Error",
                        IsCancellable = false,
                        Message = this.Resources.GetString(Resource.String.pleaseTryAgain)
                    };

                    var result = await UserDialogs.Instance.PromptAsync(config);


                    // Only an OK result leaves this screen; otherwise the form stays open with the
                    // user's entries.
                    if (result.Ok)
                    {
                        StartActivity(typeof(StartActivity));
                        Finish();
                    }
                }
            };
        }
    }
}
