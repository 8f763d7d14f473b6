using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Tortador.DroidVC.CameraHelper;
using Tortador.DroidVC.Helpers;
using static Tortador.DroidVC.Helpers.ModelHelper;

namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "DamageDiagramActivity", Theme = "@style/Theme.AppTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DamageDiagramActivity : CustomActivity
    {
        private CustomCameraManager _manager;
        // All listed points (earlier ones first) and the ones marked on this screen.
        private List<VcPoints> points = new List<VcPoints>();
        private List<VcPoints> newPoints = new List<VcPoints>();
        private PointsAdapter adapter;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.DamageDiagram);
            UserDialogs.Init(this);
            _manager = new CustomCameraManager(this);
            int entryId = Convert.ToInt32(Intent.GetStringExtra("entryId"));
            FindViewById<TextView>(Resource.Id.txtCarReg).Text = Intent.GetStringExtra("carreg") ?? "";
            // Empty when getdamages failed; the server marks each earlier point Existing.
            string damageList = Intent.GetStringExtra("DamageList");
            if (!string.IsNullOrEmpty(damageList))
                points.AddRange(JsonConvert.DeserializeObject<List<VcPoints>>(damageList));
            Spinner spDamageType = FindViewById<Spinner>(Resource.Id.spDamageType);
            var types = new List<string> { GetString(Resource.String.Dent), GetString(Resource.String.Scratch), GetString(Resource.String.Scuff), GetString(Resource.String.Chip), GetString(Resource.String.Other) };
            ArrayAdapter arrayAdapter = new ArrayAdapter(this, Resource.Drawable.picker_item, types);
            arrayAdapter.SetDropDownViewResource(Resource.Drawable.picker_item);
            spDamageType.Adapter = arrayAdapter;
            EditText txtNotes = FindViewById<EditText>(Resource.Id.txtNotes);
            ListView lvPoints = FindViewById<ListView>(Resource.Id.lvPoints);
            adapter = new PointsAdapter(this, points);
            lvPoints.Adapter = adapter;
            ImageView imgView = FindViewById<ImageView>(Resource.Id.imgView);
            imgView.Touch += (c, e) =>
            {
                if (e.Event.Action != MotionEventActions.Down)
                    return;
                float x = e.Event.GetX(), y = e.Event.GetY();
                var point = new VcPoints
                {
                    Position = newPoints.Count + 1,
                    x = x,
                    y = y,
                    Xp = x / imgView.Width * 100,
                    Yp = y / imgView.Height * 100,
                    ScreenWidth = imgView.Width,
                    ScreenHeight = imgView.Height,
                    DamageType = spDamageType.SelectedItem.ToString(),
                    DamageNotes = txtNotes.Text,
                    AdditionalImages = new List<VcAsset>()
                };
                txtNotes.Text = "";
                newPoints.Add(point);
                points.Add(point);
                adapter.NotifyDataSetChanged();
            };
            FindViewById<Button>(Resource.Id.btnAddImage).Click += async (c, e) =>
            {
                if (newPoints.Count == 0)
                {
                    Toast.MakeText(this, "Please mark a damage first", ToastLength.Short).Show();
                    return;
                }
                var path = await this.TakePhoto(_manager);
                if (path == null)
                    return;
                // Photos belong to the last marked point; EndPoint stays a local path until the sync
                // job uploads it.
                newPoints.Last().AdditionalImages.Add(new VcAsset { EndPoint = path, FileName = System.IO.Path.GetFileName(path) });
                adapter.NotifyDataSetChanged();
            };
            lvPoints.ItemClick += (c, e) =>
            {
                var point = points[e.Position];
                if (point.AdditionalImages == null || point.AdditionalImages.Count == 0)
                {
                    Toast.MakeText(this, "No photos for this damage", ToastLength.Short).Show();
                    return;
                }
                var viewPager = new ViewPager(this) { Id = Resource.Id.viewPager };
                var builder = new AlertDialog.Builder(this);
                builder.SetTitle("Damage " + point.Position);
                builder.SetView(viewPager);
                builder.SetPositiveButton(GetString(Resource.String.msgCloseDialog), (s, a) => { });
                // The adapter closes this dialog itself, so the dialog is built before the adapter.
                var dialog = builder.Create();
                viewPager.Adapter = new ImageAdapter(this, point.AdditionalImages, dialog, point.Existing);
                dialog.Show();
            };
            FindViewById<ImageButton>(Resource.Id.btnBack).Click += (c, e) => Finish();
            FindViewById<Button>(Resource.Id.btnSave).Click += (c, e) =>
            {
                if (newPoints.Count == 0)
                {
                    Toast.MakeText(this, "Please mark a damage first", ToastLength.Short).Show();
                    return;
                }
                var file = SaveDiagram(entryId);
                var diagram = new VcDiagram { Points = newPoints, MainImage = file };
                // Saved locally; the sync job uploads the diagram and its photos and posts it later.
                new DatabaseService().AddDiagramJob(new DatabaseService.DiagramTable
                {
                    EntryId = entryId,
                    Diagram = JsonConvert.SerializeObject(new DiagramHelper { EntryId = entryId, Diagram = diagram }),
                    Synced = false
                });
                StartJobScheduler();
                Toast.MakeText(this, "Damages saved", ToastLength.Short).Show();
                Finish();
            };
        }

        /// <summary>
        /// Draws the new points, numbered, on a copy of the diagram and saves it as a PNG file;
        /// returns the file path.
        /// </summary>
        private string SaveDiagram(int entryId)
        {
            var bitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.damageDiagram).Copy(Bitmap.Config.Argb8888, true);
            var canvas = new Canvas(bitmap);
            var paint = new Paint { Color = Color.Red, TextSize = 24, StrokeWidth = 3, AntiAlias = true };
            foreach (var p in newPoints)
            {
                // Percentages place the point on the bitmap whatever size the view was shown at.
                float x = p.Xp * bitmap.Width / 100, y = p.Yp * bitmap.Height / 100;
                paint.SetStyle(Paint.Style.Stroke);
                canvas.DrawCircle(x, y, 20, paint);
                paint.SetStyle(Paint.Style.Fill);
                canvas.DrawText(p.Position.ToString(), x, y, paint);
            }
            var file = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), $"diagram_{entryId}_{DateTime.Now:yyyyMMddHHmmss}.png");
            using (var stream = new FileStream(file, FileMode.Create))
            {
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
            }
            return file;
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
