// Stand-in of Mono.Android's Android.App, Android.Content and Android.OS types, backed by the
// stand-in device (StandIn.Device); not the real Android API.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App.Job;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object { }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
        }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    public enum Permission { Denied = -1, Granted = 0 }
    [Flags] public enum PackageInfoFlags { None = 0 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != StandIn.Res.ManifestPackage) throw new InvalidOperationException("NameNotFoundException: " + packageName);
            return new PackageInfo { PackageName = packageName, VersionName = StandIn.Res.ManifestVersion };
        }
    }
}

namespace Android.Content.Res
{
    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    public class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();
        public Configuration Configuration { get; } = new Configuration();
        public string GetString(int id) => StandIn.Res.GetString(id);

        public Stream OpenRawResource(int id)
        {
            var name = StandIn.Res.Name("Raw", id) ?? StandIn.Res.Name("Drawable", id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            var file = Directory.GetFiles(Path.Combine(StandIn.Res.Dir, "raw"), name + ".*").FirstOrDefault() ?? throw new NotFoundException(name);
            return File.OpenRead(file);
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

namespace Android.Content
{
    public enum FileCreationMode { Private = 0 }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
        void Apply();
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    /// <summary>Preferences kept as a JSON file in the device's data folder, so they outlive a run.</summary>
    class FilePreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        static readonly object fileLock = new object();
        readonly string file;
        readonly Dictionary<string, string> changes = new Dictionary<string, string>();
        public FilePreferences(string name) { file = Path.Combine(Device.DataDir, "shared_prefs", name + ".json"); }

        Dictionary<string, string> Read() => File.Exists(file)
            ? System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
            : new Dictionary<string, string>();

        public string GetString(string key, string defValue) { lock (fileLock) return Read().TryGetValue(key, out var v) ? v : defValue; }
        public ISharedPreferencesEditor Edit() => new FilePreferences(Path.GetFileNameWithoutExtension(file));
        public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }
        public ISharedPreferencesEditor Remove(string key) { changes[key] = null; return this; }
        public void Apply() => Commit();

        public bool Commit()
        {
            lock (fileLock)
            {
                var all = Read();
                foreach (var c in changes)
                    if (c.Value == null) all.Remove(c.Key); else all[c.Key] = c.Value;
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, System.Text.Json.JsonSerializer.Serialize(all));
            }
            changes.Clear();
            return true;
        }
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, Java.Lang.Class cls) { Class = cls; }
        public Java.Lang.Class Class { get; }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action) { Action = action; }
        public string Action { get; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(Context context, Type type) { Component = type; }
        internal Type Component;
        public string Action { get; set; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string JobSchedulerService = "jobscheduler";
        static readonly List<(Context Owner, BroadcastReceiver Receiver, string Action)> receivers = new List<(Context, BroadcastReceiver, string)>();

        public virtual Resources Resources => Resources.Instance;
        public string PackageName => StandIn.Res.ManifestPackage;
        public PackageManager PackageManager { get; } = new PackageManager();
        public string GetString(int resId) => StandIn.Res.GetString(resId);
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => new FilePreferences(name);
        public Java.Lang.Object GetSystemService(string name) => name == JobSchedulerService ? JobScheduler.Instance : null;
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual void StartActivity(Intent intent)
        {
            var type = intent.Component ?? throw new InvalidOperationException("ActivityNotFoundException: " + intent.Action);
            Device.Ui.Enqueue(() => Android.App.Activity.Launch(type, intent));
        }

        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers) receivers.Add((this, receiver, filter.Action));
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers) receivers.RemoveAll(r => r.Owner == this && r.Receiver == receiver);
        }

        /// <summary>Delivers on the UI thread to the receivers registered for the action at send time.</summary>
        public void SendBroadcast(Intent intent)
        {
            List<(Context Owner, BroadcastReceiver Receiver, string Action)> targets;
            lock (receivers) targets = receivers.Where(r => r.Action == intent.Action).ToList();
            foreach (var t in targets)
                Device.Ui.Enqueue(() => t.Receiver.OnReceive(t.Owner, intent));
        }

        internal static void DropReceivers(Context owner)
        {
            lock (receivers) receivers.RemoveAll(r => r.Owner == owner);
        }

        internal static void ResetReceivers()
        {
            lock (receivers) receivers.Clear();
        }

        public Permission CheckSelfPermission(string permission) =>
            permission != Manifest.Permission.Camera || Device.CameraGranted ? Permission.Granted : Permission.Denied;
    }
}

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public string Permission { get; set; }
    }

    public class Application : Android.Content.Context
    {
        public static Android.Content.Context Context { get; internal set; }
        public static System.Threading.SynchronizationContext SynchronizationContext => Device.Ui;
    }

    public class Service : Android.Content.Context
    {
        public virtual void OnDestroy() { }
    }

    public class Activity : Android.Content.Context
    {
        public Android.Content.Intent Intent { get; set; }
        internal View Content;
        internal bool Finished;

        internal static void Launch(Type type, Android.Content.Intent intent)
        {
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            lock (Device.Stack) Device.Stack.Add(activity);
            activity.OnCreate(null);
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public void SetContentView(int layoutResId) => Content = Inflater.Inflate(this, layoutResId);

        public T FindViewById<T>(int id) where T : View => Content?.FindViewById<T>(id);

        public void RunOnUiThread(Action action)
        {
            if (Device.Ui.IsCurrent) action(); else Device.Ui.Enqueue(action);
        }

        public virtual void Finish()
        {
            if (Finished) return;
            Finished = true;
            lock (Device.Stack) Device.Stack.Remove(this);
            lock (Device.Dialogs) Device.Dialogs.RemoveAll(d => d.Owner == this);
        }

        public virtual void OnBackPressed() => Finish();

        public void StartActivityForResult(Android.Content.Intent intent, int requestCode)
        {
            if (intent.Action == Android.Provider.MediaStore.ActionImageCapture)
            {
                Device.CameraRequest = (this, requestCode, intent.GetStringExtra(Android.Provider.MediaStore.ExtraOutput));
                Device.Event("camera: waiting for a photo (photo FILE | photo cancel)");
                return;
            }
            StartActivity(intent);
        }

        /// <summary>Asks the device; the camera is granted unless the device was told to deny it.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            var grants = permissions.Select(p => p == Android.Manifest.Permission.Camera && Device.DenyCamera ? Android.Content.PM.Permission.Denied : Android.Content.PM.Permission.Granted).ToArray();
            if (permissions.Contains(Android.Manifest.Permission.Camera) && !Device.DenyCamera) Device.CameraGranted = true;
            Device.Ui.Enqueue(() => OnRequestPermissionsResult(requestCode, permissions, grants));
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data) { }

        internal void DeliverResult(int requestCode, Result resultCode, Android.Content.Intent data) => OnActivityResult(requestCode, resultCode, data);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class AlertDialog : Java.Lang.Object
    {
        internal ShownDialog Shown = new ShownDialog();

        public void Show()
        {
            lock (Device.Dialogs)
                if (!Device.Dialogs.Contains(Shown)) Device.Dialogs.Add(Shown);
        }

        public event EventHandler DismissEvent;

        /// <summary>Closes the dialog; DismissEvent runs once, when it was showing.</summary>
        public void Dismiss()
        {
            bool shown;
            lock (Device.Dialogs) shown = Device.Dialogs.Remove(Shown);
            if (shown) DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Hide() { lock (Device.Dialogs) Device.Dialogs.Remove(Shown); }
        public void SetCancelable(bool cancelable) { }

        public class Builder : Java.Lang.Object
        {
            protected readonly Android.Content.Context context;
            protected string title, message;
            protected View view;
            protected readonly List<(int Which, string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();

            public Builder(Android.Content.Context context) { this.context = context; }
            public Builder SetTitle(string title) { this.title = title; return this; }
            public Builder SetMessage(string message) { this.message = message; return this; }
            public Builder SetIcon(int iconId) => this;
            public Builder SetView(View view) { this.view = view; return this; }
            public Builder SetCancelable(bool cancelable) => this;
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-1, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-2, text, handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-3, text, handler);

            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons.RemoveAll(b => b.Which == which);
                buttons.Add((which, text, handler));
                return this;
            }

            protected void Fill(AlertDialog dialog)
            {
                var s = dialog.Shown;
                s.Owner = context; s.Title = title; s.Message = message; s.View = view;
                // Shown as Android lays them out: neutral, negative, positive; each closes the dialog.
                foreach (var b in buttons.OrderBy(b => b.Which))
                    s.Buttons.Add((b.Text, () => { b.Handler?.Invoke(dialog, new DialogClickEventArgs(b.Which)); dialog.Dismiss(); }));
            }

            public AlertDialog Create() { var d = new AlertDialog(); Fill(d); return d; }
            public AlertDialog Show() { var d = Create(); d.Show(); return d; }
        }
    }
}

namespace Android.App.Job
{
    public enum NetworkType { None = 0, Any = 1, Unmetered = 2 }

    public class JobParameters : Java.Lang.Object
    {
        internal JobParameters(int jobId) { JobId = jobId; }
        public int JobId { get; }
    }

    public class JobInfo : Java.Lang.Object
    {
        public int Id { get; internal set; }
        public Android.Content.ComponentName Service { get; internal set; }
        public NetworkType NetworkType { get; internal set; }

        public class Builder : Java.Lang.Object
        {
            readonly JobInfo job = new JobInfo();
            public Builder(int jobId, Android.Content.ComponentName jobService) { job.Id = jobId; job.Service = jobService; }
            public Builder SetRequiredNetworkType(NetworkType networkType) { job.NetworkType = networkType; return this; }
            public JobInfo Build() => job;
        }
    }

    public abstract class JobService : Service
    {
        public abstract bool OnStartJob(JobParameters @params);
        public abstract bool OnStopJob(JobParameters @params);
        public void JobFinished(JobParameters @params, bool wantsReschedule) => JobScheduler.Finished(this, @params.JobId);
    }

    /// <summary>Keeps scheduled jobs pending; while the device network is on, each runs on a background thread.</summary>
    public class JobScheduler : Java.Lang.Object
    {
        public const int ResultSuccess = 1;
        internal static readonly JobScheduler Instance = new JobScheduler();
        static readonly List<JobInfo> pending = new List<JobInfo>();
        static readonly HashSet<int> running = new HashSet<int>();

        public IList<JobInfo> AllPendingJobs { get { lock (pending) return pending.ToList(); } }
        internal static int Running { get { lock (pending) return running.Count; } }

        public int Schedule(JobInfo job)
        {
            lock (pending)
            {
                pending.RemoveAll(j => j.Id == job.Id && !running.Contains(j.Id));
                if (!pending.Any(j => j.Id == job.Id)) pending.Add(job);
            }
            RunReady();
            return ResultSuccess;
        }

        internal static void RunReady()
        {
            if (!Device.NetworkOn || Device.Crashed) return;
            List<JobInfo> ready;
            lock (pending)
            {
                ready = pending.Where(j => !running.Contains(j.Id) && (j.NetworkType == NetworkType.None || Device.NetworkOn)).ToList();
                foreach (var j in ready) running.Add(j.Id);
            }
            foreach (var job in ready)
            {
                var service = (JobService)Activator.CreateInstance(job.Service.Class.Type);
                Task.Run(() =>
                {
                    try { if (!service.OnStartJob(new JobParameters(job.Id))) Finished(service, job.Id); }
                    catch (Exception e) { Device.Crash(e); }
                });
            }
        }

        /// <summary>Destroys the finished job's service, then drops the receivers it left registered.</summary>
        internal static void Finished(JobService service, int jobId)
        {
            service.OnDestroy();
            Android.Content.Context.DropReceivers(service);
            lock (pending)
            {
                pending.RemoveAll(j => j.Id == jobId);
                running.Remove(jobId);
            }
        }

        internal static void Reset()
        {
            lock (pending) { pending.Clear(); running.Clear(); }
        }
    }
}
