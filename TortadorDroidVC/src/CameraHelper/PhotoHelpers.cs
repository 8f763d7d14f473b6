using System;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using Tortador.DroidVC.Helpers;

namespace Tortador.DroidVC.CameraHelper
{
    public static class PhotoHelpers
    {
        /// <summary>
        /// Takes a photo sized by the user's camera settings; returns its path, or null after a
        /// toast when the capture fails or is cancelled.
        /// </summary>
        public static async Task<string> TakePhoto(this Activity activity, CustomCameraManager manager)
        {
            var user = LocalData.GetUserData();
            string message;
            try
            {
                var result = await manager.GetPhoto(new CameraRequest
                {
                    Orientation = SurfaceOrientation.Auto,
                    UseFrontCamera = false,
                    CompressionQuality = user.UserSettings.CameraQuality,
                    ShootButtonResource = Resource.Drawable.camera_take_photo,
                    LayoutMode = LayoutMode.NoBlank,
                    ReqWidth = user.UserSettings.CameraWidth,
                    ReqHeight = user.UserSettings.CameraHeight
                }, null);
                return result.FilePath;
            }
            catch (CameraNotAvailableException)
            {
                message = "Camera is not available";
            }
            catch (PermissionNotGrantedException)
            {
                message = "Permissions not granted to access camera or storage";
            }
            catch (CameraCancelledException)
            {
                message = "User has cancelled the operation";
            }
            catch (CameraException exc)
            {
                message = $"{exc.ErrorType}: {exc.Message}";
            }
            catch (Exception exc)
            {
                message = "Something VERY wrong happened: " + exc.Message;
            }
            Toast.MakeText(activity, message, ToastLength.Long).Show();
            return null;
        }
    }
}
