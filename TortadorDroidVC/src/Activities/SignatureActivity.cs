using System;
using System.IO;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Tortador.DroidVC.Helpers;
using Xamarin.Controls;
using static Tortador.DroidVC.Helpers.ModelHelper;

namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "SignatureActivity", Theme = "@style/Theme.AppTheme", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SignatureActivity : CustomActivity
    {
        private AlertDialog _dialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SignaturePad);
            UserDialogs.Init(this);
            var entryId = Convert.ToInt32(Intent.GetStringExtra("entryId"));
            var btnBack = FindViewById<Button>(Resource.Id.btnBack);
            var btnSave = FindViewById<Button>(Resource.Id.btnSave);
            var txtName = FindViewById<EditText>(Resource.Id.txtSignatureName);
            var pad = FindViewById<SignaturePadView>(Resource.Id.signature_canvas);
            FindViewById<TextView>(Resource.Id.txtCarReg).Text = Intent.GetStringExtra("carreg") ?? "";

            btnBack.Click += (c, e) =>
            {
                Finish();
            };

            btnSave.Click += async (c, e) =>
            {
                if (pad.IsBlank)
                {
                    Toast.MakeText(this, "Please sign", ToastLength.Short).Show();
                    return;
                }
                if (string.IsNullOrEmpty(txtName.Text))
                {
                    Toast.MakeText(this, "Please enter the name", ToastLength.Short).Show();
                    return;
                }
                var path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "signature_" + entryId + ".png");
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    pad.GetImage().Compress(Bitmap.CompressFormat.Png, 100, stream);
                }
                RunOnUiThread(() => {
                    UserDialogs.Instance.ShowLoading("Please wait...");
                });
                var url = await FileUpload.UploadToBlob(path);
                if (url == null)
                {
                    RunOnUiThread(() => {
                        UserDialogs.Instance.HideLoading();
                        _dialog = ShowError("Error", "Signature upload failed. Check your internet connection.");
                    });
                    return;
                }
                var post = new SignatureHelper
                {
                    EntryId = entryId,
                    Signature = new VcSignatures { Endpoint = url, Name = txtName.Text }
                };
                await PostSection("Signature", "api/vc/addsignature", post);
            };
        }
    }
}
