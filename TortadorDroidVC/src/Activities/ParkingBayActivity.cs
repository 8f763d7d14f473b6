/*
 * Lets the user choose a parking bay for an entry, optionally photograph it, and send the choice
 * to the web API. OnCreate reads the entry id, customer id and car registration from the intent,
 * fills the spinner with that customer's parking-area codes, and wires the back and continue
 * buttons. On continue, a "Yes" answer runs Capture, which stores the photo path in the shared
 * ImageUrl field that the handler then reads before calling SaveParking. SaveParking hands a
 * record to the local database service, posts the bay to the API, and on success opens
 * PendingActivity with the response body. Permission and activity results are forwarded to the
 * camera manager, which needs them to complete a capture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Tortador.DroidVC.CameraHelper;
using Tortador.DroidVC.Helpers;
using Microsoft.AppCenter.Crashes;
using LoginData = Tortador.DroidVC.Helpers.WebApiHelper.LoginData;
using VcCode = Tortador.DroidVC.Helpers.ModelHelper.VcCode;
using ParkingHelper = Tortador.DroidVC.Helpers.ModelHelper.ParkingHelper;
using VcParkingBay = Tortador.DroidVC.Helpers.ModelHelper.VcParkingBay;

namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "ParkingBayActivity", Theme = "@style/Theme.AppTheme", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ParkingBayActivity : CustomActivity
    {
        private AlertDialog _dialog;
        private CustomCameraManager _manager;
        private CameraResult _currentResult;
        /// <summary>
        /// Written by Capture and read by the continue handler after the await. It is reset to null
        /// before each capture, so a failed or cancelled capture leaves it empty.
        /// </summary>
        private string ImageUrl;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Entry_ParkingView);
            var btBack = FindViewById<ImageView>(Resource.Id.imageView6);
			var btContinue = FindViewById<ImageView>(Resource.Id.imageView7);            
            UserDialogs.Init(this);
            _manager = new CustomCameraManager(this);
            string id = Intent.GetStringExtra("entryId") ?? "";
            string vcid = Intent.GetStringExtra("vcustomerId") ?? "";
			// Only the entry id is checked here. Without it there is nothing to attach a bay to,
			// so the user is sent back to the start screen.
			if (string.IsNullOrEmpty(id))
			{
                StartActivity(typeof(StartActivity));
				Finish();
				return;
			}
            int entryId = Convert.ToInt32(id);
            int vcustomerId = Convert.ToInt32(vcid);
            btBack.Click += (c, e) =>
            {
                StartActivity(typeof(StartActivity));
                Finish();

            };
			EditText txtComment = FindViewById<EditText>(Resource.Id.txtComment);
            TextView txtCarReg = FindViewById<TextView>(Resource.Id.txtCarReg);
            Spinner spParkingBays = FindViewById<Spinner>(Resource.Id.spParkingBays);
            LoginData loginData = LocalData.GetCachedData();
            // Only codes belonging to this customer and flagged as parking areas appear in the
            // spinner.
            List<VcCode> codes = loginData.Codes.Where(x => x.VcCustomerId == vcustomerId && x.isParkingArea == true).ToList();
            txtCarReg.Text = Intent.GetStringExtra("carreg") ?? "";
			List<string> spinnerItems = new List<string>();
            // A placeholder label sits at position 0. Spinner positions are therefore one ahead of
            // indexes in codes, and the bay is looked up later by its text rather than its
            // position.
            spinnerItems.Add(this.Resources.GetString(Resource.String.select_parking_label));
            foreach (VcCode code in codes)
			{
				spinnerItems.Add(code.Description);
			}
			ArrayAdapter arrayAdapter = new ArrayAdapter(this, Resource.Drawable.picker_item, spinnerItems);

			arrayAdapter.SetDropDownViewResource(Resource.Drawable.picker_item);
			spParkingBays.Adapter = arrayAdapter;
            btContinue.Click += async (c, e) =>
            {
                // Position 0 is the placeholder, so no real bay has been chosen yet.
                if (spParkingBays.SelectedItemPosition == 0){
                    Toast.MakeText(this, GetString(Resource.String.select_parking_error), ToastLength.Short).Show();
                    return;
                }
                PromptResult result = await UserDialogs.Instance.PromptAsync(new PromptConfig
                {
                    OkText = "Yes",
                    CancelText = "No",
                    Title = "Information",
                    Message = GetString(Resource.String.parking_ask)
                });
                // "Yes" means take a photo first; "No" saves the bay with no image.
                if (result.Ok)
                {
                var user = LocalData.GetUserData();
                    ImageUrl = null;
                    await Capture(new CameraRequest
                    {
                        Orientation = SurfaceOrientation.Auto,
                        UseFrontCamera = false,
                        CompressionQuality = user.UserSettings.CameraQuality,
                        ShootButtonResource = Resource.Drawable.camera_take_photo,
                        LayoutMode = LayoutMode.NoBlank,
                        ReqWidth = user.UserSettings.CameraWidth,
                        ReqHeight = user.UserSettings.CameraHeight
                    });
                    // If Capture failed or was cancelled, ImageUrl is still null. Nothing is saved
                    // and the user stays on this screen with the toast that Capture showed.
                    if (!string.IsNullOrEmpty(ImageUrl))
                    {                        
                        // SaveParking is async void, so this call returns at its first await and
                        // the handler does not wait for the post.
                        SaveParking(codes, spParkingBays.SelectedItem.ToString(), txtComment.Text,entryId,ImageUrl);                    
                    }
				}
                else
                {                    
                    SaveParking(codes,spParkingBays.SelectedItem.ToString(),txtComment.Text,entryId,null);
                }
            };

        }
        /// <summary>
        /// Builds a local ParkingTable record and a ParkingHelper payload from the same values,
        /// then posts the payload. Any exception inside is caught and reported to App Center rather
        /// than reaching the caller.
        /// </summary>
        public async void SaveParking(List<VcCode> codes,string parkingBay,string notes,int entryID,string imageUrl){
            try{
                WebApiHelper api = new WebApiHelper();
                var db = new DatabaseService();
                DatabaseService.ParkingTable table = new DatabaseService.ParkingTable();
                table.ParkingBay = parkingBay;
                table.Notes = notes;
                table.EntryId = entryID;
                table.ImageUrl = imageUrl;
                // The spinner text comes from the code descriptions, so a match is expected. If
                // two codes share a description, the first one in the list is used.
                var selectedParking = codes.Where(x => x.Description == parkingBay).FirstOrDefault();
                table.CodeId = selectedParking.VcCodeId;
                // The local record is added before the post, whatever the post's outcome turns out
                // to be.
                db.AddParkingJob(table);
                // The payload sent to the API carries the entry, code, bay and notes but not the
                // image path.
                var parking = new ParkingHelper();
                parking.EntryId = table.EntryId;
                parking.CodeId = table.CodeId;
                parking.ParkingBay = new VcParkingBay
                {
                    ParkingBay = table.ParkingBay,
                    Notes = table.Notes
                };
                // Show and hide the loading dialog on the UI thread, since this method may
                // continue on another thread after an await.
                RunOnUiThread(() => {
                    UserDialogs.Instance.ShowLoading("Please wait...");
                });
                var response = await api.Post("api/vc/addparking", parking, WebApiHelper.HttpMethod.Post);
                RunOnUiThread(() => {
                    UserDialogs.Instance.HideLoading();
                });
                // On success, the response content is passed as the "pending" extra.
                // PendingActivity deserializes it as a list of entries.
                if (response.isOK)
                {
                    RunOnUiThread(() => {
                        Toast.MakeText(this, "Parking Bay successfully added", ToastLength.Long).Show();
                    });
                    Intent pendingIntent = new Intent(this, typeof(PendingActivity));
                    pendingIntent.PutExtra("pending", response.Content);
                    this.StartActivity(pendingIntent);
                    Finish();
                }
                else
                {
                    // On failure the user stays on this screen. The dialog is kept in _dialog.
                    RunOnUiThread(() => {
                        _dialog = ShowError("Error", "Can not retrieve data. Check your internet connection.");
                    });
                }
            }catch(Exception ex){
                // The report includes the bay, entry id and image path so the failing input can be
                // identified.
                Dictionary<string, string> properties =
                new Dictionary<string, string>
                {
                    { "Data", "Bay:"+parkingBay+", entryId:"+entryID },{"ImageUrl",imageUrl}
                };
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex, properties);
            }

        }

        /// <summary>
        /// Awaits a photo from the camera manager and stores its file path in ImageUrl. Every
        /// exception becomes a toast and leaves ImageUrl unchanged, so the caller only has to check
        /// for null. The more specific camera exceptions are caught before the general
        /// CameraException and Exception handlers.
        /// </summary>
        private async Task Capture(CameraRequest request)
        {
            try
            {
                _currentResult = await _manager.GetPhoto(request, null);
                ImageUrl = _currentResult.FilePath;
            }
            catch (CameraNotAvailableException)
            {
                ShowMessage("Camera is not available");
            }
            catch (PermissionNotGrantedException)
            {
                ShowMessage("Permissions not granted to access camera or storage");
            }
            catch (CameraCancelledException)
            {
                ShowMessage("User has cancelled the operation");
            }
            catch (CameraException exc)
            {
                ShowMessage($"{exc.ErrorType}: {exc.Message}");
            }
            catch (Exception exc)
            {
                ShowMessage("Something VERY wrong happened: " + exc.Message);
            }
        }
        /// <summary>
        /// Left empty, so the hardware back key does nothing and only the on-screen back button
        /// leaves this screen.
        /// </summary>
        public override void OnBackPressed()
        {
        }
		bool IsPortrait => Resources.Configuration.Orientation == global::Android.Content.Res.Orientation.Portrait;

		private void ShowMessage(string message)
		{
			Toast.MakeText(this, message, ToastLength.Long).Show();
		}
        /// <summary>
        /// The camera manager asks for camera and storage permissions through this activity, so it
        /// must receive their results here.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            _manager?.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Results from the camera activity started by the manager arrive here and are passed on to
        /// it.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            _manager?.OnActivityResult(requestCode, resultCode, data);


        }
    }
}
