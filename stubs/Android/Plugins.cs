// Stand-ins of the plug-ins no registry serves for this target (Acr.UserDialogs, App Center,
// Plugin.Connectivity, Xamarin.Essentials' DeviceInfo, SignaturePad's view), wired to the
// stand-in device; none of them is the real library.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using StandIn;

namespace Acr.UserDialogs
{
    public enum MaskType { None, Clear, Black, Gradient }

    public class PromptConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "Ok";
        public string CancelText { get; set; } = "Cancel";
        public bool IsCancellable { get; set; } = true;
        public string Text { get; set; }
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string text) { Ok = ok; Text = text; }
        public bool Ok { get; }
        public string Text { get; }
    }

    public interface IUserDialogs
    {
        IDisposable ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
        Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null);
    }

    public class UserDialogs : IUserDialogs
    {
        static Func<Activity> top;
        public static IUserDialogs Instance { get; } = new UserDialogs();
        public static void Init(Activity activity) => top = () => Device.Top ?? activity;

        public IDisposable ShowLoading(string title = null, MaskType? maskType = null)
        {
            Device.Loading = title ?? "Loading";
            return null;
        }

        public void HideLoading() => Device.Loading = null;

        /// <summary>A dialog with the OK and (when cancellable) Cancel buttons; the task ends when one is pressed.</summary>
        public Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null)
        {
            var done = new TaskCompletionSource<PromptResult>(TaskCreationOptions.RunContinuationsAsynchronously);
            Device.Ui.Enqueue(() =>
            {
                var b = new AlertDialog.Builder(top?.Invoke() ?? Device.Top).SetTitle(config.Title).SetMessage(config.Message)
                    .SetPositiveButton(config.OkText, (s, e) => done.TrySetResult(new PromptResult(true, config.Text)));
                if (config.IsCancellable)
                    b.SetNegativeButton(config.CancelText, (s, e) => done.TrySetResult(new PromptResult(false, config.Text)));
                b.Show();
            });
            return done.Task;
        }
    }
}

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services) { }
        public static void SetUserId(string userId) { }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics { }
}

namespace Microsoft.AppCenter.Crashes
{
    /// <summary>Writes reported errors to the device log; nothing goes over the network.</summary>
    public class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null) =>
            Device.Log("TrackError " + exception.GetType().Name + ": " + exception.Message +
                (properties == null ? "" : " {" + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)) + "}"));
    }
}

namespace Plugin.Connectivity.Abstractions
{
    public enum ConnectionType { Cellular, WiFi, Desktop, Wimax, Other, Bluetooth }

    public interface IConnectivity
    {
        bool IsConnected { get; }
        IEnumerable<ConnectionType> ConnectionTypes { get; }
        Task<bool> IsReachable(string host, int msTimeout = 5000);
    }
}

namespace Plugin.Connectivity
{
    using Plugin.Connectivity.Abstractions;

    /// <summary>Follows the device's network switch; IsReachable really pings the host.</summary>
    public class CrossConnectivity : IConnectivity
    {
        public static IConnectivity Current { get; } = new CrossConnectivity();
        public bool IsConnected => Device.NetworkOn;
        public IEnumerable<ConnectionType> ConnectionTypes => Device.NetworkOn ? new[] { ConnectionType.WiFi } : new ConnectionType[0];

        public async Task<bool> IsReachable(string host, int msTimeout = 5000)
        {
            if (!Device.NetworkOn) return false;
            Interlocked.Increment(ref Device.Busy);
            try
            {
                using var ping = new System.Net.NetworkInformation.Ping();
                var reply = await ping.SendPingAsync(host, msTimeout);
                return reply.Status == System.Net.NetworkInformation.IPStatus.Success;
            }
            catch (Exception) { return false; }
            finally { Interlocked.Decrement(ref Device.Busy); }
        }
    }
}

namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        public static string Manufacturer => "StandIn";
    }
}

namespace Xamarin.Controls
{
    /// <summary>A signature pad whose strokes come from the device's draw command.</summary>
    public class SignaturePadView : LinearLayout
    {
        internal readonly List<List<(float X, float Y)>> Strokes = new List<List<(float, float)>>();
        public SignaturePadView(Context context) : base(context) { }
        public bool IsBlank => Strokes.Count == 0;
        public void Clear() => Strokes.Clear();
        public override int Width => 600;
        public override int Height => 300;

        /// <summary>Black strokes on white, cropped to the strokes when asked.</summary>
        public Bitmap GetImage(bool shouldCrop = true)
        {
            var all = Strokes.SelectMany(s => s).ToList();
            float left = 0, top = 0, w = Width, h = Height;
            if (shouldCrop && all.Count > 0)
            {
                left = Math.Max(0, all.Min(p => p.X) - 10); top = Math.Max(0, all.Min(p => p.Y) - 10);
                w = all.Max(p => p.X) + 10 - left; h = all.Max(p => p.Y) + 10 - top;
            }
            var bitmap = Bitmap.CreateBitmap((int)Math.Max(1, w), (int)Math.Max(1, h), Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            canvas.DrawColor(Color.White);
            var paint = new Paint { Color = Color.Black, StrokeWidth = 3, AntiAlias = true };
            foreach (var s in Strokes)
                for (int i = 1; i < s.Count; i++)
                    canvas.DrawLine(s[i - 1].X - left, s[i - 1].Y - top, s[i].X - left, s[i].Y - top, paint);
            canvas.Dispose();
            return bitmap;
        }
    }
}
