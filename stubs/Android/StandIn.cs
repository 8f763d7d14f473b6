// The stand-in Android device's own state: the UI thread, the activity stack, dialogs, toasts,
// network and camera switches, resources and the layout inflater. Not part of any real API.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Diagnostics.Metrics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Device")]

namespace StandIn
{
    /// <summary>One UI thread with a SynchronizationContext, so awaits in handlers come back to it.</summary>
    internal class UiThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;
        int pending;

        public UiThread()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "ui" };
            thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == thread;
        public bool Idle => Volatile.Read(ref pending) == 0;

        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));
        public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));

        public void Enqueue(Action a)
        {
            // Work posted after the device is switched off is dropped.
            if (queue.IsAddingCompleted) return;
            Interlocked.Increment(ref pending);
            try { queue.Add(a); } catch (InvalidOperationException) { Interlocked.Decrement(ref pending); }
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public void Run(Action a)
        {
            if (IsCurrent) { a(); return; }
            using var done = new ManualResetEventSlim();
            Enqueue(() => { try { a(); } finally { done.Set(); } });
            done.Wait();
        }

        public void Stop() => queue.CompleteAdding();

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var a in queue.GetConsumingEnumerable())
            {
                try { a(); }
                catch (Exception e) { Device.Crash(e); }
                finally { Interlocked.Decrement(ref pending); }
            }
        }
    }

    internal class ShownDialog
    {
        public Context Owner;
        public string Title, Message;
        public View View;
        public List<(string Text, Action Handler)> Buttons = new List<(string, Action)>();
    }

    internal static class Device
    {
        public static Assembly AppAssembly;
        public static UiThread Ui;
        public static Application App;
        public static readonly List<Activity> Stack = new List<Activity>();
        public static readonly List<ShownDialog> Dialogs = new List<ShownDialog>();
        public static readonly List<string> Events = new List<string>();
        public static string Loading;
        public static volatile bool NetworkOn = true;
        public static bool DenyCamera, CameraGranted;
        public static (Activity Activity, int RequestCode, string Output)? CameraRequest;
        public static volatile bool Crashed;
        public static int Busy;
        static int hostWorking, http;
        static MeterListener httpMeter;

        /// <summary>Pool threads at work besides the caller's: tasks still running.</summary>
        static int PoolThreadsAtWork()
        {
            ThreadPool.GetMaxThreads(out int max, out _);
            ThreadPool.GetAvailableThreads(out int free, out _);
            return max - free - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
        }

        public static string DataDir => System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

        public static Activity Top { get { lock (Stack) return Stack.LastOrDefault(); } }

        public static void Event(string line)
        {
            lock (Events) Events.Add(line);
        }

        public static void Crash(Exception e)
        {
            if (Crashed) return;
            Crashed = true;
            try { Android.Runtime.AndroidEnvironment.RaiseUnhandled(e); } catch { }
            Event("crash: " + e.GetType().FullName + ": " + e.Message);
        }

        public static void Log(string line)
        {
            Event("log: " + line);
            try { File.AppendAllText(Path.Combine(DataDir, "device.log"), DateTime.UtcNow.ToString("o") + " " + line + "\n"); } catch { }
        }

        /// <summary>Boots the app in appDir the way Android does: registrations, context, launcher.</summary>
        public static void Boot(string appDir)
        {
            // What the host program itself keeps busy on the pool (a test runner does) is not the app's work.
            hostWorking = PoolThreadsAtWork();
            // SpecialFolder.Personal and MyDocuments are HOME/Documents, which must exist to be given.
            Directory.CreateDirectory(Path.Combine(System.Environment.GetEnvironmentVariable("HOME") ?? ".", "Documents"));
            Ui = new UiThread();
            TrackHttp();
            var assemblies = Directory.GetFiles(appDir, "*.dll").Select(f => { try { return Assembly.LoadFrom(f); } catch { return null; } }).Where(a => a != null).ToList();
            foreach (var asm in assemblies)
            {
                Type reg = null;
                try { reg = asm.GetType("Java.Interop.__TypeRegistrations"); } catch { }
                reg?.GetMethod("RegisterPackages", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, null);
            }
            Type launcher = null;
            foreach (var asm in assemblies)
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                launcher = types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                if (launcher != null) { AppAssembly = asm; break; }
            }
            if (launcher == null) throw new InvalidOperationException("no activity with MainLauncher = true in " + appDir);
            Res.Load(AppAssembly, appDir);
            Ui.Run(() =>
            {
                App = new Application();
                Application.Context = App;
                App.StartActivity(new Intent(App, launcher));
            });
        }

        public static void Shutdown()
        {
            Ui?.Stop();
            lock (Stack) Stack.Clear();
            lock (Dialogs) Dialogs.Clear();
            lock (Events) Events.Clear();
            Android.App.Job.JobScheduler.Reset();
            Android.Content.Context.ResetReceivers();
            Loading = null; NetworkOn = true; DenyCamera = CameraGranted = false; CameraRequest = null; Crashed = false;
        }

        /// <summary>Waits until the UI thread, HTTP calls, jobs and the app's pool work have settled.</summary>
        public static bool WaitIdle(int timeoutMs)
        {
            var sw = Stopwatch.StartNew();
            int stable = 0;
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                Android.App.Job.JobScheduler.RunReady();
                bool quiet = Ui.Idle && PoolThreadsAtWork() <= hostWorking && ThreadPool.PendingWorkItemCount == 0 && Volatile.Read(ref http) == 0
                    && Volatile.Read(ref Busy) == 0 && Android.App.Job.JobScheduler.Running == 0;
                stable = quiet ? stable + 1 : 0;
                if (stable >= 4) return true;
                Thread.Sleep(40);
            }
            return false;
        }

        /// <summary>Counts the HTTP requests in flight, through the runtime's own HTTP client metrics.</summary>
        static void TrackHttp()
        {
            if (httpMeter != null) return;
            httpMeter = new MeterListener
            {
                InstrumentPublished = (instrument, listener) =>
                {
                    if (instrument.Meter.Name == "System.Net.Http" && instrument.Name == "http.client.active_requests") listener.EnableMeasurementEvents(instrument);
                }
            };
            httpMeter.SetMeasurementEventCallback<long>((instrument, value, tags, state) => Interlocked.Add(ref http, (int)value));
            httpMeter.Start();
        }
    }

    /// <summary>Resource ids ↔ names through the app's own Resource class, and the files behind them.</summary>
    internal static class Res
    {
        static readonly Dictionary<(string, int), string> names = new Dictionary<(string, int), string>();
        static readonly Dictionary<(string, string), int> ids = new Dictionary<(string, string), int>();
        static Dictionary<string, string> strings = new Dictionary<string, string>();
        public static string Dir;
        public static string ManifestPackage, ManifestVersion;

        public static void Load(Assembly app, string appDir)
        {
            Dir = Path.Combine(appDir, "Resources");
            names.Clear(); ids.Clear();
            var resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
            foreach (var kind in resource.GetNestedTypes())
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral))
                {
                    var id = (int)f.GetRawConstantValue();
                    names[(kind.Name, id)] = f.Name;
                    ids[(kind.Name, f.Name)] = id;
                }
            var values = Path.Combine(Dir, "values", "Strings.xml");
            strings = File.Exists(values)
                ? XDocument.Load(values).Root.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value.Replace("\\'", "'").Replace("\\\"", "\""))
                : new Dictionary<string, string>();
            var manifest = XDocument.Load(Path.Combine(appDir, "Properties", "AndroidManifest.xml")).Root;
            ManifestPackage = (string)manifest.Attribute("package");
            ManifestVersion = (string)manifest.Attribute(Inflater.A + "versionName");
        }

        public static string Name(string kind, int id) => names.TryGetValue((kind, id), out var n) ? n : null;
        public static int Id(string kind, string name) => ids.TryGetValue((kind, name), out var id) ? id : 0;

        public static string GetString(int id)
        {
            var name = Name("String", id);
            if (name == null || !strings.TryGetValue(name, out var text))
                throw new Android.Content.Res.Resources.NotFoundException("String resource ID #0x" + id.ToString("x"));
            return text;
        }

        /// <summary>"@string/x" → its text; other values as they are.</summary>
        public static string Text(string value) =>
            value != null && value.StartsWith("@string/") ? GetString(Id("String", value.Substring(8))) : value;

        /// <summary>The XML file behind a layout id, or a drawable id whose file is a view (ArrayAdapter items).</summary>
        public static string ViewFile(int id)
        {
            var layout = Name("Layout", id);
            if (layout != null && File.Exists(Path.Combine(Dir, "layout", layout + ".xml"))) return Path.Combine(Dir, "layout", layout + ".xml");
            var drawable = Name("Drawable", id);
            if (drawable != null && File.Exists(Path.Combine(Dir, "drawable", drawable + ".xml"))) return Path.Combine(Dir, "drawable", drawable + ".xml");
            throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        public static string DrawableFile(string name)
        {
            var f = Path.Combine(Dir, "drawable", name + ".png");
            return File.Exists(f) ? f : null;
        }
    }

    /// <summary>Builds stand-in views from the app's layout XML.</summary>
    internal static class Inflater
    {
        public static readonly XNamespace A = "http://schemas.android.com/apk/res/android";

        public static View Inflate(Context context, int id) => Build(context, XDocument.Load(Res.ViewFile(id)).Root);

        static View Build(Context context, XElement e)
        {
            var type = ViewType(e.Name.LocalName) ?? throw new InvalidOperationException("unknown view element " + e.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, context);
            var id = (string)e.Attribute(A + "id");
            if (id != null && id.StartsWith("@+id/") || id != null && id.StartsWith("@id/"))
                view.Id = Res.Id("Id", id.Substring(id.IndexOf('/') + 1));
            if (view is Android.Widget.TextView tv)
            {
                if (e.Attribute(A + "text") != null) tv.Text = Res.Text((string)e.Attribute(A + "text"));
                if (e.Attribute(A + "hint") != null) tv.Hint = Res.Text((string)e.Attribute(A + "hint"));
            }
            switch ((string)e.Attribute(A + "visibility"))
            {
                case "gone": view.Visibility = ViewStates.Gone; break;
                case "invisible": view.Visibility = ViewStates.Invisible; break;
            }
            var src = (string)e.Attribute(A + "src");
            if (src != null && src.StartsWith("@drawable/") && view is Android.Widget.ImageView iv)
                iv.SetImageResource(Res.Id("Drawable", src.Substring(10)));
            if (view is ViewGroup group)
                foreach (var child in e.Elements())
                    group.AddView(Build(context, child));
            return view;
        }

        static Type ViewType(string name)
        {
            var stub = typeof(View).Assembly;
            if (!name.Contains('.'))
                return stub.GetType("Android.Widget." + name) ?? stub.GetType("Android.Views." + name);
            if (name == "android.support.v4.view.ViewPager") return typeof(Android.Support.V4.View.ViewPager);
            return Java.Interop.TypeManager.GetJavaToManagedType(name)
                ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
        }
    }
}
