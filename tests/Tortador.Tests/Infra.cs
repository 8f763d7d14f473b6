using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tortador.Tests
{
    /// <summary>The local servers (stubs/services) on test ports, with the app's settings pointing at them.</summary>
    public sealed class Services : IDisposable
    {
        public static readonly string Root = FindRoot();
        readonly string state = Path.Combine(Path.GetTempPath(), "vc-services-" + Guid.NewGuid().ToString("N"));

        public Services()
        {
            Environment.SetEnvironmentVariable("VC_SERVER_PORT", "5081");
            Environment.SetEnvironmentVariable("VC_BLOB_PORT", "10001");
            Environment.SetEnvironmentVariable("VC_SERVICES_DIR", state);
            foreach (Match m in Regex.Matches(Run("env"), @"export (\w+)=(.*)"))
                Environment.SetEnvironmentVariable(m.Groups[1].Value, m.Groups[2].Value.Trim('\''));
            try { Run("start"); }
            catch { Run("stop"); throw; }
        }

        public static string Run(string command)
        {
            var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "stubs", "services") + " " + command) { RedirectStandardOutput = true, RedirectStandardError = true });
            var errors = p.StandardError.ReadToEndAsync();
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, "stubs/services " + command + " failed: " + errors.Result);
            return output;
        }

        public void Dispose() => Run("stop");

        static string FindRoot()
        {
            var dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "TortadorDroidVC.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    [CollectionDefinition("device")]
    public class DeviceCollection : ICollectionFixture<Services> { }

    /// <summary>Each test starts with a fresh API stand-in (the seed only) and a new device data folder.</summary>
    [Collection("device")]
    public abstract class DeviceTest : IDisposable
    {
        protected Phone phone;

        protected DeviceTest() { Services.Run("restart-server"); }

        protected Phone Boot(string home = null) { phone?.Dispose(); return phone = new Phone(home); }

        /// <summary>Boots and signs in with the button.</summary>
        protected Phone SignIn(string user = "alice", string password = "alice123")
        {
            Boot();
            phone.Do("type txtUsername " + user);
            phone.Do("type txtPassword " + password);
            Assert.StartsWith("[StartActivity]", phone.Do("click btnLogin"));
            return phone;
        }

        /// <summary>Signs in, looks up the reg and confirms it: an entry is opened and listed.</summary>
        protected Phone OpenEntry(string reg = "AB12 CDE", string user = "alice", string password = "alice123")
        {
            SignIn(user, password);
            phone.Do("type txtNumberPlate " + reg);
            Assert.StartsWith("[VehicleConfirmActivity]", phone.Do("click btnLookup"));
            Assert.StartsWith("[PendingActivity]", phone.Do("click imgBtnConfirm"));
            return phone;
        }

        /// <summary>From the pending list, opens the service row of the first entry.</summary>
        protected string OpenService(string name)
        {
            var dialog = phone.Do("row listPending 0");
            var row = Regex.Match(dialog, @"\[(\d+)\] ImageView ivIcon @drawable/\w+ \| TextView tvCode: """ + name + "\"");
            Assert.True(row.Success, dialog);
            return phone.Do("row lvLists " + row.Groups[1].Value);
        }

        public void Dispose() => phone?.Dispose();
    }

    public sealed class Phone : IDisposable
    {
        public readonly string Home;
        readonly Session session;

        public Phone(string home = null)
        {
            Home = home ?? Directory.CreateTempSubdirectory("vc-phone-").FullName;
            Environment.SetEnvironmentVariable("HOME", Home);
            session = new Session(AppContext.BaseDirectory);
            Last = session.Start();
        }

        public string Last { get; private set; }
        public bool Ended => session.Ended;
        public string Documents => Path.Combine(Home, "Documents");

        public string Do(string command) => Last = session.Run(command);

        public string Pref(string name)
        {
            var file = Path.Combine(Documents, "shared_prefs", "Variables.json");
            return File.Exists(file) ? (string)JObject.Parse(File.ReadAllText(file))[name] : null;
        }

        /// <summary>Every row of one of the app's local SQLite tables.</summary>
        public System.Collections.Generic.List<T> Rows<T>() where T : new()
        {
            using var db = new SQLite.SQLiteConnection(Path.Combine(Documents, "Tortadorvc.db"));
            return db.Table<T>().ToList();
        }

        /// <summary>Asks the API stand-in directly with the phone's token (what the server now holds).</summary>
        public JToken Api(string relative, HttpMethod method = null)
        {
            using var http = new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("VC_API_URL")) };
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Pref("token"));
            var response = http.Send(new HttpRequestMessage(method ?? HttpMethod.Get, relative));
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        public void Dispose() => session.Dispose();
    }

    public static class Pictures
    {
        /// <summary>A JPEG of black text on white, as a camera would hand over.</summary>
        public static string Make(string text, int width = 900, int height = 200)
        {
            var file = Path.Combine(Path.GetTempPath(), "vc-" + Guid.NewGuid().ToString("N") + ".jpg");
            using var bitmap = new SKBitmap(width, height);
            using (var canvas = new SKCanvas(bitmap))
            using (var paint = new SKPaint { Color = SKColors.Black, TextSize = 110, IsAntialias = true, Typeface = SKTypeface.FromFamilyName("DejaVu Sans", SKFontStyle.Bold) })
            {
                canvas.Clear(SKColors.White);
                canvas.DrawText(text, 30, 145, paint);
            }
            using var data = SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Jpeg, 95);
            File.WriteAllBytes(file, data.ToArray());
            return file;
        }
    }
}
