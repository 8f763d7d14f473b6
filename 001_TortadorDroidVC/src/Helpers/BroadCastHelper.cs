using Android.Content;

namespace Tortador.DroidVC.Helpers
{
    public class BroadCastHelper : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
        }
    }
}
