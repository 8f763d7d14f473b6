using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Provider;

namespace Tortador.DroidVC.CameraHelper
{
    /// <summary>
    /// Takes a photo through the device camera app; the activity must forward its permission and
    /// activity results here.
    /// </summary>
    public class CustomCameraManager
    {
        private const int PermissionRequestCode = 7001;
        private const int CaptureRequestCode = 7002;
        private readonly Activity _activity;
        private TaskCompletionSource<bool> _permission;
        private TaskCompletionSource<Result> _capture;
        private bool _busy;

        public CustomCameraManager(Activity activity)
        {
            _activity = activity;
        }

        public async Task<CameraResult> GetPhoto(CameraRequest request, Action<int> onProgress)
        {
            if (_busy)
                throw new CameraException(CameraErrorType.CameraActivityError, "A photo is already being taken");
            _busy = true;
            var personal = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            var tempPath = System.IO.Path.Combine(personal, "camera_capture.jpg");
            try
            {
                if (_activity.CheckSelfPermission(Android.Manifest.Permission.Camera) != Permission.Granted)
                {
                    _permission = new TaskCompletionSource<bool>();
                    _activity.RequestPermissions(new[] { Android.Manifest.Permission.Camera }, PermissionRequestCode);
                    if (!await _permission.Task)
                        throw new PermissionNotGrantedException();
                }

                _capture = new TaskCompletionSource<Result>();
                var intent = new Intent(MediaStore.ActionImageCapture);
                intent.PutExtra(MediaStore.ExtraOutput, tempPath);
                _activity.StartActivityForResult(intent, CaptureRequestCode);
                var result = await _capture.Task;
                if (result == Result.Canceled)
                    throw new CameraCancelledException();

                var bitmap = BitmapFactory.DecodeFile(tempPath);
                if (result != Result.Ok || bitmap == null)
                    throw new CameraException(CameraErrorType.CaptureError, "The camera returned no picture");

                // Scaled down only, keeping the aspect ratio; a 0 size means no limit.
                double scale = 1;
                if (request.ReqWidth > 0)
                    scale = Math.Min(scale, (double)request.ReqWidth / bitmap.Width);
                if (request.ReqHeight > 0)
                    scale = Math.Min(scale, (double)request.ReqHeight / bitmap.Height);
                if (scale < 1)
                    bitmap = Bitmap.CreateScaledBitmap(bitmap, (int)Math.Round(bitmap.Width * scale), (int)Math.Round(bitmap.Height * scale), true);

                var folder = System.IO.Path.Combine(personal, request.PicturesDirectory);
                Directory.CreateDirectory(folder);
                var filePath = System.IO.Path.Combine(folder, $"{request.ImageNamePrefix}{DateTime.UtcNow:yyyyMMdd_HHmmss_fff}.jpg");
                using (var stream = File.Create(filePath))
                {
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, request.CompressionQuality, stream);
                }
                bitmap.Recycle();
                return new CameraResult { FilePath = filePath, FrontCameraUsed = request.UseFrontCamera };
            }
            finally
            {
                File.Delete(tempPath);
                _permission = null;
                _capture = null;
                _busy = false;
            }
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == PermissionRequestCode)
                _permission?.TrySetResult(grantResults.Length > 0 && grantResults[0] == Permission.Granted);
        }

        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == CaptureRequestCode)
                _capture?.TrySetResult(resultCode);
        }
    }
}
