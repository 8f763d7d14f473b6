/*
 * Binds a list of pending vehicle entries to rows that show the date, registration, make and
 * model, and customer name. Tapping a row opens a modal dialog that lists that customer's active
 * services, each with a completed flag. Customer names and service definitions come from cached
 * login data, which the constructor reads once. The dialog's Complete button appears only when
 * every required service is completed; it posts a completion request and, on success, restarts the
 * pending screen with the list the server returns. LvList_ItemClick maps a service name to the
 * activity to start, passing the entry id, customer id and registration that the row tap stores in
 * fields.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using static Tortador.DroidVC.Helpers.ModelHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using static Android.Widget.AdapterView;
using static Tortador.DroidVC.Helpers.WebApiHelper;

namespace Tortador.DroidVC.Helpers
{
    internal class PendingAdapter : BaseAdapter<VcEntries>
    {

        /// <summary>
        /// The list passed in is held by reference, and Count, GetItemId, the indexer and GetView
        /// all index into it by position.
        /// </summary>
        List<VcEntries> mItems;
        Context mContext;
        /// <summary>
        /// EntryId, VCustomerId and CarReg are written by a row tap and read by LvList_ItemClick,
        /// so they always describe the row tapped last.
        /// </summary>
        private int EntryId;
        private int VCustomerId;
        private string CarReg;
        /// <summary>
        /// Read once in the constructor; supplies the customer list for row names and the service
        /// definitions for the dialog.
        /// </summary>
        private LoginData loginData;
        /// <summary>
        /// Holds the dialog shown most recently; the Close and Complete handlers and
        /// LvList_ItemClick all dismiss through this field.
        /// </summary>
        private AlertDialog _dialog;
        /// <summary>
        /// Replaced with a new empty list each time a row's dialog opens.
        /// </summary>
        private List<string> serviceNames;

        public PendingAdapter(Context context, List<VcEntries> items)
        {
            mItems = items;
            mContext = context;
            loginData = LocalData.GetCachedData();
        }

        public override int Count
        {
            get { return mItems.Count; }
        }

        public override long GetItemId(int position)
        {
            // The row id is the entry's VcEntriesId, not its position, so ids stay tied to
            // entries.
            return mItems[position].VcEntriesId;
        }

        public override VcEntries this[int position]
        {
            get { return mItems[position]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Android passes a recycled row as convertView; the layout is inflated only when none
            // is given, and every label below is rewritten on each call so a reused row shows no
            // stale values.
            View v = convertView;
            if (v == null)
            {
                v = LayoutInflater.From(mContext).Inflate(Resource.Layout.pending_list, null, false);
            }

            TextView lblDatetime = v.FindViewById<TextView>(Resource.Id.datetime);
            // Shows day/month/year with 24-hour hours and minutes.
            lblDatetime.Text = mItems[position].CreatedAt.ToString("dd/MM/yyyy HH:mm");

            TextView lblCar = v.FindViewById<TextView>(Resource.Id.carreg);
            lblCar.Text = mItems[position].Vehicle.CarReg;

            TextView lblMake = v.FindViewById<TextView>(Resource.Id.model);
            lblMake.Text = mItems[position].Vehicle.Make + " " + mItems[position].Vehicle.Model;

            TextView lblCustomer = v.FindViewById<TextView>(Resource.Id.customer);
            // The name comes from the first cached customer whose VcCustomerId matches the
            // entry's.
            lblCustomer.Text = loginData.Customers.Where(x => x.VcCustomerId == mItems[position].VcCustomerId).FirstOrDefault().Name;

            // A new listener is set on every bind, replacing the one on a recycled row; the lambda
            // captures this call's position, so a tap acts on the entry bound now.
            LocalOnclickListener localOnclickListener = new LocalOnclickListener();
            localOnclickListener.HandleOnClick = () =>
            {
                // Saved to fields so LvList_ItemClick can pass them to the activity it starts.
                EntryId = mItems[position].VcEntriesId;
                VCustomerId = mItems[position].VcCustomerId;
                CarReg = mItems[position].Vehicle.CarReg;

                AlertDialog.Builder alert = new AlertDialog.Builder(mContext);
                LayoutInflater inflater = LayoutInflater.From(mContext);
                View view = inflater.Inflate(Resource.Layout.pending_details, null);

                TextView lblVehicle = view.FindViewById<TextView>(Resource.Id.carreg);
                Button btnComplete = view.FindViewById<Button>(Resource.Id.btnComplete);
                Button btnClose = view.FindViewById<Button>(Resource.Id.btnClose);
                ListView lvLists = view.FindViewById<ListView>(Resource.Id.lvLists);

                lblVehicle.Text = mItems[position].Vehicle.CarReg;

                serviceNames = new List<string>();

                List<ServiceListHelper> ServiceList = new List<ServiceListHelper>();

                // Only active services that belong to this entry's customer are listed; the switch
                // maps each known name to a test on the entry, and unknown names are skipped.
                foreach (var service in loginData.Services.Where(x => x.IsActive && x.VcCustomer.VcCustomerId == mItems[position].VcCustomerId))
                {
                    switch (service.Name)
                    {
                        case "Details":
                            // A service counts as completed when the entry's matching related
                            // object is non-null.
                            ServiceList.Add(new ServiceListHelper { ServiceName = "Details", IsCompleted = mItems[position].VcServiceNote != null, EntryId = mItems[position].VcEntriesId, IsRequired = service.IsRequired, CarReg = mItems[position].Vehicle.CarReg, VcCustomerId = mItems[position].VcCustomerId });
                            break;
                        case "Fuel":
                            ServiceList.Add(new ServiceListHelper { ServiceName = "Fuel", IsCompleted = mItems[position].VcFuel != null, EntryId = mItems[position].VcEntriesId, IsRequired = service.IsRequired, CarReg = mItems[position].Vehicle.CarReg, VcCustomerId = mItems[position].VcCustomerId });
                            break;
                        case "Images":
                            ServiceList.Add(new ServiceListHelper { ServiceName = "Images", IsCompleted = mItems[position].VcDamage != null, EntryId = mItems[position].VcEntriesId, IsRequired = service.IsRequired, CarReg = mItems[position].Vehicle.CarReg, VcCustomerId = mItems[position].VcCustomerId });
                            break;
                        case "Codes":
                            // Codes counts as completed only if at least one code is neither a
                            // fuel code nor a parking-area code; a list holding just a fuel code
                            // leaves it false.
                            bool iscompleted = false;
                            if (mItems[position].VcCodes != null)
                            {
                                if (mItems[position].VcCodes.Where(x=>x.isFuel == false && x.isParkingArea == false).Count()>0)
                                {
                                    iscompleted = true;
                                }
                            }
                            ServiceList.Add(new ServiceListHelper { ServiceName = "Codes", IsCompleted = iscompleted, EntryId = mItems[position].VcEntriesId, IsRequired = service.IsRequired, CarReg = mItems[position].Vehicle.CarReg, VcCustomerId = mItems[position].VcCustomerId });
                            break;
                        case "Parking Bay":
                            ServiceList.Add(new ServiceListHelper { ServiceName = "Parking Bay", IsCompleted = mItems[position].VcParkingBay != null, EntryId = mItems[position].VcEntriesId, IsRequired = service.IsRequired, CarReg = mItems[position].Vehicle.CarReg, VcCustomerId = mItems[position].VcCustomerId });
                            break;
                        case "Signature":
                            ServiceList.Add(new ServiceListHelper { ServiceName = "Signature", IsCompleted = mItems[position].VcSignatures != null, EntryId = mItems[position].VcEntriesId, IsRequired = service.IsRequired, CarReg = mItems[position].Vehicle.CarReg, VcCustomerId = mItems[position].VcCustomerId });
                            break;
                        case "Damages":
                            ServiceList.Add(new ServiceListHelper { ServiceName = "Damages", IsCompleted = mItems[position].VcDiagram != null, EntryId = mItems[position].VcEntriesId, IsRequired = service.IsRequired, CarReg = mItems[position].Vehicle.CarReg, VcCustomerId = mItems[position].VcCustomerId });
                            break;
                        default:
                            break;
                    }
                }

                bool iscompleteall = false;
                // Compares the number of required services with the number of required services
                // already completed. For example, with 3 required and 2 done the button is hidden.
                // With no required services, 0 equals 0, so the button shows.
                int shouldComplete = ServiceList.Where(x => x.IsRequired == true).Count();
                int iscompletedcount = ServiceList.Where(x => x.IsRequired == true && x.IsCompleted == true).Count();
                if (shouldComplete == iscompletedcount)
                {
                    iscompleteall = true;
                }

                if (iscompleteall == true)
                {
                    btnComplete.Visibility = ViewStates.Visible;
                    // The button comes from a freshly inflated view, so this handler is attached
                    // once per dialog.
                    btnComplete.Click += async delegate
                    {
                        ((Activity)mContext).RunOnUiThread(delegate { UserDialogs.Instance.ShowLoading(mContext.Resources.GetString(Resource.String.PleaseWait)); });
                        WebApiHelper api = new WebApiHelper();
                        // POSTs with the entry id in the query string and no body.
                        WebApiHelper.HttpClientResponse response = await api.Post("api/vc/complete?id=" + mItems[position].VcEntriesId.ToString(), null, HttpMethod.Post);

                        ((Activity)mContext).RunOnUiThread(delegate { UserDialogs.Instance.HideLoading(); });

                        // On failure the dialog stays open and only a toast is shown.
                        if (response.isOK)
                        {
                            // The pending screen is restarted with the server's fresh list and the
                            // current activity is finished, which drops this adapter and its data;
                            // the dialog is closed first so its window is not leaked.
                            Intent pendingIntent = new Intent(mContext, typeof(Tortador.DroidVC.Activities.PendingActivity));
                            pendingIntent.PutExtra("pending", response.Content);
                            mContext.StartActivity(pendingIntent);
                            _dialog.Dismiss();
                            ((Activity)mContext).Finish();
                            ((Activity)mContext).RunOnUiThread(delegate
                            {
                                Toast.MakeText(mContext, "Entry successfully completed", ToastLength.Short).Show();
                            });


                        }
                        else
                        {
                            ((Activity)mContext).RunOnUiThread(delegate { Toast.MakeText(mContext, "An error has occured.", ToastLength.Short).Show(); });
                        }
                    };
                }
                else
                {
                    btnComplete.Visibility = ViewStates.Gone;
                }

                // The list is sorted by service name only after completeness is worked out, so
                // sorting changes just the display order.
                ServiceList = ServiceList.OrderBy(x => x.ServiceName).ToList();

                // ServiceListAdapter renders each service's name and completed state inside the
                // dialog.
                ServiceListAdapter ServiceAdapter = new ServiceListAdapter(mContext, ServiceList);
                lvLists.Adapter = ServiceAdapter;

                alert.SetView(view);
                // Back presses and taps outside do not close the dialog; only Close, a successful
                // Complete or a service selection dismisses it.
                alert.SetCancelable(false);
                // Show returns the displayed dialog, and it is stored so the handlers can dismiss
                // it.
                _dialog = alert.Show();

                btnClose.Click += delegate
                {
                    _dialog.Dismiss();
                };
            };

            v.SetOnClickListener(localOnclickListener);

            return v;
        }

        /// <summary>
        /// Each case starts the activity for that service with the entry id and registration as
        /// string extras, plus the customer id for Codes and Parking Bay, then dismisses the
        /// dialog. Names without a case do nothing.
        /// </summary>
        private void LvList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Indexes into serviceNames by the clicked position, so serviceNames must hold the
            // service names in the same order as the list shown.
            switch (serviceNames[e.Position])
            {
                case "Details":
                    Intent detailsIntent = new Intent(mContext, typeof(Tortador.DroidVC.Activities.DetailsActivity));
                    detailsIntent.PutExtra("entryId", EntryId.ToString());
                    detailsIntent.PutExtra("carreg", CarReg);
                    mContext.StartActivity(detailsIntent);
                    _dialog.Dismiss();
                    break;
                case "Fuel":
                    Intent fuelIntent = new Intent(mContext, typeof(Tortador.DroidVC.Activities.FuelActivity));
                    fuelIntent.PutExtra("entryId", EntryId.ToString());
                    fuelIntent.PutExtra("carreg", CarReg);
                    mContext.StartActivity(fuelIntent);
                    _dialog.Dismiss();
                    break;
                case "Images":
                    Intent imagesIntent = new Intent(mContext, typeof(Tortador.DroidVC.Activities.DamageActivity));
                    imagesIntent.PutExtra("entryId", EntryId.ToString());
                    imagesIntent.PutExtra("carreg", CarReg);
                    mContext.StartActivity(imagesIntent);
                    _dialog.Dismiss();
                    break;
                case "Codes":
                    Intent codesIntent = new Intent(mContext, typeof(Tortador.DroidVC.Activities.CodesActivity));
                    codesIntent.PutExtra("entryId", EntryId.ToString());
                    codesIntent.PutExtra("vcustomerId", VCustomerId.ToString());
                    codesIntent.PutExtra("carreg", CarReg);
                    mContext.StartActivity(codesIntent);
                    _dialog.Dismiss();
                    break;
                case "Parking Bay":
                    Intent parkingIntent = new Intent(mContext, typeof(Tortador.DroidVC.Activities.ParkingBayActivity));
                    parkingIntent.PutExtra("entryId", EntryId.ToString());
                    parkingIntent.PutExtra("vcustomerId", VCustomerId.ToString());
                    parkingIntent.PutExtra("carreg", CarReg);
                    mContext.StartActivity(parkingIntent);
                    _dialog.Dismiss();
                    break;
                case "Signature":
                    Intent signatureIntent = new Intent(mContext, typeof(Tortador.DroidVC.Activities.SignatureActivity));
                    signatureIntent.PutExtra("entryId", EntryId.ToString());
                    signatureIntent.PutExtra("carreg", CarReg);
                    mContext.StartActivity(signatureIntent);
                    _dialog.Dismiss();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Subclasses Java.Lang.Object so a managed class can implement Android's click interface.
        /// OnClick calls the HandleOnClick delegate, which must be set before the view is clicked.
        /// </summary>
        public class LocalOnclickListener : Java.Lang.Object, View.IOnClickListener
        {
            public void OnClick(View v)
            {
                this.HandleOnClick();
            }

            public Action HandleOnClick { get; set; }
        }
    }
}
