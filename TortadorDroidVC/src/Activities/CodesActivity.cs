using System;
using System.Globalization;
using System.Linq;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Tortador.DroidVC.Helpers;
using static Tortador.DroidVC.Helpers.ModelHelper;

namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "CodesActivity", Theme = "@style/Theme.AppTheme", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CodesActivity : CustomActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Codes);
            UserDialogs.Init(this);
            var entryId = Convert.ToInt32(Intent.GetStringExtra("entryId"));
            var vcustomerId = Convert.ToInt32(Intent.GetStringExtra("vcustomerId"));
            var btnBack = FindViewById<Button>(Resource.Id.btnBack);
            var btnSave = FindViewById<Button>(Resource.Id.btnSave);
            var lvCodesView = FindViewById<ListView>(Resource.Id.lvCodesView);
            FindViewById<TextView>(Resource.Id.txtCarReg).Text = Intent.GetStringExtra("carreg") ?? "";

            // Fuel and parking-area codes have their own sections, so they are not offered here.
            var codes = LocalData.GetCachedData().Codes
                .Where(x => x.VcCustomerId == vcustomerId && x.isActive && !x.isFuel && !x.isParkingArea)
                .Select(x => new CodesHelper { Code = x, IsSelected = false }).ToList();
            var adapter = new CodesAdapter(this, codes);
            lvCodesView.Adapter = adapter;

            btnBack.Click += (c, e) =>
            {
                Finish();
            };

            btnSave.Click += async (c, e) =>
            {
                if (!codes.Any(x => x.IsSelected))
                {
                    Toast.MakeText(this, "Please select at least one code", ToastLength.Short).Show();
                    return;
                }
                for (var i = 0; i < codes.Count; i++)
                {
                    if (!codes[i].IsSelected)
                        continue;
                    if (!codes[i].Code.isQuantity)
                    {
                        codes[i].Code.Quantity = 1;
                    }
                    else if (double.TryParse(adapter.GetQuantityText(i), NumberStyles.Float, CultureInfo.InvariantCulture, out var quantity))
                    {
                        codes[i].Code.Quantity = quantity;
                    }
                    else
                    {
                        Toast.MakeText(this, "Please enter a quantity", ToastLength.Short).Show();
                        return;
                    }
                }
                var post = new CodePostHelper
                {
                    EntryId = entryId,
                    Codes = codes.Where(x => x.IsSelected).Select(x => x.Code).ToList()
                };
                await PostSection("Codes", "api/vc/addcodes", post);
            };
        }
    }
}
