using System;
using System.Collections.Generic;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using Tortador.DroidVC.CameraHelper;
using Tortador.DroidVC.Helpers;

namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "DamageActivity", Theme = "@style/Theme.AppTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DamageActivity : CustomActivity
    {
        private CustomCameraManager _manager;
        private List<ImageItem> images = new List<ImageItem>();
        private GridViewAdapter adapter;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Damage);
            UserDialogs.Init(this);
            _manager = new CustomCameraManager(this);
            int entryId = Convert.ToInt32(Intent.GetStringExtra("entryId"));
            FindViewById<TextView>(Resource.Id.txtCarReg).Text = Intent.GetStringExtra("carreg") ?? "";
            adapter = new GridViewAdapter(this, images);
            FindViewById<GridView>(Resource.Id.gvImages).Adapter = adapter;
            FindViewById<ImageButton>(Resource.Id.btnBack).Click += (c, e) => Finish();
            FindViewById<Button>(Resource.Id.btnAddImage).Click += async (c, e) =>
            {
                PromptResult state = await UserDialogs.Instance.PromptAsync(new PromptConfig
                {
                    Title = "Information",
                    Message = "Is this photo before or after?",
                    OkText = "Before",
                    CancelText = "After"
                });
                var path = await this.TakePhoto(_manager);
                if (path == null)
                    return;
                images.Add(new ImageItem { ImageOriginal = path, ImgState = state.Ok ? "Before" : "After" });
                adapter.NotifyDataSetChanged();
            };
            FindViewById<Button>(Resource.Id.btnSave).Click += (c, e) =>
            {
                if (images.Count == 0)
                {
                    Toast.MakeText(this, "Please add at least one image", ToastLength.Short).Show();
                    return;
                }
                // Saved locally; the sync job uploads the images and posts the damage later.
                new DatabaseService().AddDamageJob(new DatabaseService.DamageTable { EntryId = entryId, Images = JsonConvert.SerializeObject(images), Synced = false });
                StartJobScheduler();
                Toast.MakeText(this, "Images saved", ToastLength.Short).Show();
                Finish();
            };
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
