using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Tortador.DroidVC.CameraHelper
{
    public class CustomCameraManager
    {
        public CustomCameraManager(Activity activity)
        {
        }

        public Task<CameraResult> GetPhoto(CameraRequest request, Action<int> onProgress)
        {
            throw new NotImplementedException();
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }

        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }
    }
}
