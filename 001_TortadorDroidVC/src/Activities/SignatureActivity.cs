using Android.App;
using Tortador.DroidVC.Helpers;

namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "SignatureActivity", Theme = "@style/Theme.AppTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SignatureActivity : CustomActivity
    {
    }
}
