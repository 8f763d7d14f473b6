using Android.App;
using Tortador.DroidVC.Helpers;

namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "DamageActivity", Theme = "@style/Theme.AppTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DamageActivity : CustomActivity
    {
    }
}
