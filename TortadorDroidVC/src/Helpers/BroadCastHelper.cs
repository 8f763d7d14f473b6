using Android.Content;
using Android.Widget;

namespace Tortador.DroidVC.Helpers
{
    public class BroadCastHelper : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            Toast.MakeText(context, intent.GetStringExtra("data"), ToastLength.Long).Show();
        }
    }
}
