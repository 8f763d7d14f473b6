/*
 * Binds a list of ServiceListHelper items to list rows and routes a tap on a row to the screen for
 * that section. GetView fills each row with the item's ServiceName and a status icon. It then
 * attaches a fresh click listener whose handler switches on ServiceName and starts an activity
 * with the item's entry id and car registration as string extras. Sections marked completed are
 * refused with a toast, except Images. The Damages branch first fetches a damage list through
 * WebApiHelper.Post under a loading dialog and passes the response body on.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using static Tortador.DroidVC.Helpers.ModelHelper;
using System.Collections.Generic;
using Android.App;
using Tortador.DroidVC.Activities;
using Acr.UserDialogs;
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Tortador.DroidVC.Helpers
{
    class ServiceListAdapter : BaseAdapter<ServiceListHelper>
    {
        /// <summary>
        /// Held as given, not copied; Count, the indexer and the click handlers all read it at the
        /// moment they run.
        /// </summary>
        private List<ServiceListHelper> mItems;
        /// <summary>
        /// Used to inflate rows, show toasts and start activities; the Damages branch casts it to
        /// Activity, so that path needs an Activity here.
        /// </summary>
        private Context mContext;

        public ServiceListAdapter(Context context,List<ServiceListHelper> items)
        {
            mItems = items;
            mContext = context;
        }
        public override int Count => mItems.Count;

        /// <summary>
        /// Uses the item's EntryId as the row id, so items sharing an entry share an id.
        /// </summary>
        public override long GetItemId(int position)
        {
            return mItems[position].EntryId;
        }

        public override ServiceListHelper this[int position] => mItems[position];

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Reuses the recycled row when one is passed; otherwise a new row is inflated without
            // a parent and not attached.
            var row = convertView ?? LayoutInflater.From(mContext).Inflate(Resource.Layout.listrow_section, null, false);
            LinearLayout llMain = row.FindViewById<LinearLayout>(Resource.Id.llMain);
            ImageView ivIcon = row.FindViewById<ImageView>(Resource.Id.ivIcon);
            TextView tvCode = row.FindViewById<TextView>(Resource.Id.tvCode);
            // The icon is reset first and then overwritten in order, so the last true flag wins: a
            // completed item shows the tick even if it is also required, and a recycled row never
            // keeps the previous item's icon.
            ivIcon.SetImageResource(Resource.Drawable.problem);
            tvCode.Text = mItems[position].ServiceName;
            if (mItems[position].IsRequired)
            {
                ivIcon.SetImageResource(Resource.Drawable.warning);
            }
            if (mItems[position].IsCompleted)
            {
                ivIcon.SetImageResource(Resource.Drawable.tick);
            }

            // A new listener is made on every bind and replaces any listener on a recycled row, so
            // a tap always acts on the position bound last.
            LocalOnclickListener localOnclickListener = new LocalOnclickListener();
            // Assigned to an Action, this async lambda runs as async void: OnClick returns at the
            // first await, and the caller never sees an exception thrown after it.
            localOnclickListener.HandleOnClick = async () =>
            {
                // Matches the exact, case-sensitive section name; any other name falls to the
                // default and does nothing.
                switch (mItems[position].ServiceName)
                {
                    case "Details":
                        // A completed section stops here with a toast and opens no activity; the
                        // same check guards every branch except Images.
                        if (mItems[position].IsCompleted)
                        {
                            Toast.MakeText(mContext, "Section already completed", ToastLength.Short).Show();
                            return;
                        }
                        Intent detailsIntent = new Intent(mContext, typeof(DetailsActivity));
                        // Extras are passed as strings, so EntryId is converted with ToString and
                        // the receiving activity gets text.
                        detailsIntent.PutExtra("entryId", mItems[position].EntryId.ToString());
                        detailsIntent.PutExtra("carreg", mItems[position].CarReg);
                        mContext.StartActivity(detailsIntent);
                        break;

                    case "Fuel":
                        if (mItems[position].IsCompleted)
                        {
                            Toast.MakeText(mContext, "Section already completed", ToastLength.Short).Show();
                            return;
                        }
                        Intent fuelIntent = new Intent(mContext, typeof(FuelActivity));
                        fuelIntent.PutExtra("entryId", mItems[position].EntryId.ToString());
                        fuelIntent.PutExtra("carreg", mItems[position].CarReg);
                        mContext.StartActivity(fuelIntent);
                        break;

                    // Images has no completed check, so it opens even for a completed item.
                    case "Images":
                        Intent imagesIntent = new Intent(mContext, typeof(DamageActivity));
                        imagesIntent.PutExtra("entryId", mItems[position].EntryId.ToString());
                        imagesIntent.PutExtra("carreg", mItems[position].CarReg);
                        mContext.StartActivity(imagesIntent);
                        break;

                    case "Codes":
                        if (mItems[position].IsCompleted)
                        {
                            Toast.MakeText(mContext, "Section already completed", ToastLength.Short).Show();
                            return;
                        }
                        Intent codesIntent = new Intent(mContext, typeof(CodesActivity));
                        codesIntent.PutExtra("entryId", mItems[position].EntryId.ToString());
                        // Codes and Parking Bay also pass the customer id, again as a string.
                        codesIntent.PutExtra("vcustomerId", mItems[position].VcCustomerId.ToString());
                        codesIntent.PutExtra("carreg", mItems[position].CarReg);
                        mContext.StartActivity(codesIntent);
                        break;

                    case "Parking Bay":
                        if (mItems[position].IsCompleted)
                        {
                            Toast.MakeText(mContext, "Section already completed", ToastLength.Short).Show();
                            return;
                        }
                        Intent parkingIntent = new Intent(mContext, typeof(ParkingBayActivity));
                        parkingIntent.PutExtra("entryId", mItems[position].EntryId.ToString());
                        parkingIntent.PutExtra("vcustomerId", mItems[position].VcCustomerId.ToString());
                        parkingIntent.PutExtra("carreg", mItems[position].CarReg);
                        mContext.StartActivity(parkingIntent);
                        break;

                    case "Signature":
                        if (mItems[position].IsCompleted)
                        {
                            Toast.MakeText(mContext, "Section already completed", ToastLength.Short).Show();
                            return;
                        }
                        Intent signatureIntent = new Intent(mContext, typeof(SignatureActivity));
                        signatureIntent.PutExtra("entryId", mItems[position].EntryId.ToString());
                        signatureIntent.PutExtra("carreg", mItems[position].CarReg);
                        mContext.StartActivity(signatureIntent);
                        break;

                    case "Damages":
                        if (mItems[position].IsCompleted)
                        {
                            Toast.MakeText(mContext, "Section already completed", ToastLength.Short).Show();
                            return;
                        }
                        // Stays empty unless the request succeeds; the diagram activity starts
                        // either way.
                        string DamageList = string.Empty;
                        ((Activity)mContext).RunOnUiThread(() =>
                        {
                            // Shows a loading dialog before the request; it is hidden right after
                            // the call, before the result is checked, so it also closes on
                            // failure.
                            UserDialogs.Instance.ShowLoading("Please wait...");
                        });
                        // Sends a POST with no body; the registration travels only in the query
                        // string.
                        var api = new WebApiHelper();
                        // The registration is escaped for the query string.
                        var responseList = await api.Post("api/vc/getdamages?CarReg=" + System.Uri.EscapeDataString(mItems[position].CarReg), null, WebApiHelper.HttpMethod.Post);
                        ((Activity)mContext).RunOnUiThread(() =>
                        {
                            UserDialogs.Instance.HideLoading();
                        });
                        // On failure Content is ignored and DamageList stays empty, so the error
                        // text from Post never reaches the diagram.
                        if (responseList.isOK)
                        {
                            DamageList = responseList.Content;
                        }
                        Intent damagesIntent = new Intent(mContext, typeof(DamageDiagramActivity));
                        damagesIntent.PutExtra("entryId", mItems[position].EntryId.ToString());
                        damagesIntent.PutExtra("carreg", mItems[position].CarReg);
                        damagesIntent.PutExtra("DamageList", DamageList);
                        mContext.StartActivity(damagesIntent);
                        break;

                    default:

                        break;
                }

            };
            row.SetOnClickListener(localOnclickListener);
            return row;
        }

        /// <summary>
        /// Bridges Android's click interface to a .NET delegate; OnClick calls HandleOnClick
        /// directly, so it must be set before the view is tapped.
        /// </summary>
        public class LocalOnclickListener : Java.Lang.Object, View.IOnClickListener
        {
            public Action HandleOnClick { get; set; }
            public void OnClick(View v) { HandleOnClick(); }
        }
    }

}
