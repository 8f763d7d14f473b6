// The stand-in device's command layer: runs one typed command against the booted app and prints
// what changed (screen, top dialog, loading overlay, toasts). Used by the console and the tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    public class Session : IDisposable
    {
        string lastScreen;

        public Session(string appDir) { Device.Boot(appDir); }

        public bool Ended { get; private set; }
        public bool CrashedRun => Device.Crashed;

        public string Start() => Settle(20000, true);

        /// <summary>Runs one command line and returns what it printed.</summary>
        public string Run(string line)
        {
            var parts = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string Rest(int n) => string.Join(" ", parts.Skip(n));
            string error = null;
            try
            {
                switch (parts[0])
                {
                    case "screen": lastScreen = null; break;
                    case "type": Ui(() => Find<TextView>(parts[1]).Text = Rest(2)); break;
                    case "click": Ui(() => { if (!Find<View>(parts[1]).PerformClick()) error = parts[1] + " has no click handler"; }); break;
                    case "select": Ui(() => Select(Find<Spinner>(parts[1]), Rest(2))); break;
                    case "row":
                        Ui(() =>
                        {
                            var list = Find<ViewGroup>(parts[1]);
                            if (list is AdapterView a) a.TapRow(int.Parse(parts[2]));
                            else if (!list.children[int.Parse(parts[2])].PerformClick()) error = "that page takes no tap";
                        });
                        break;
                    case "rowclick":
                        Ui(() =>
                        {
                            var row = Find<AdapterView>(parts[1]).children[int.Parse(parts[2])];
                            var v = row.Find(IdOf(parts[3])) ?? throw new ArgumentException("no view " + parts[3] + " in that row");
                            if (!v.PerformClick()) error = parts[3] + " has no click handler";
                        });
                        break;
                    case "press": Press(Rest(1)); break;
                    case "back": Ui(() => Device.Top?.OnBackPressed()); break;
                    case "network":
                        Device.NetworkOn = parts[1] == "on";
                        Android.App.Job.JobScheduler.RunReady();
                        break;
                    case "photo": Photo(Rest(1)); break;
                    case "deny": Device.DenyCamera = true; break;
                    case "tap":
                        Ui(() =>
                        {
                            var v = Find<View>(parts[1]);
                            float x = float.Parse(parts[2], CultureInfo.InvariantCulture), y = float.Parse(parts[3], CultureInfo.InvariantCulture);
                            if (!v.DispatchTouch(MotionEventActions.Down, x, y)) error = parts[1] + " takes no touch";
                            v.DispatchTouch(MotionEventActions.Up, x, y);
                        });
                        break;
                    case "draw":
                        Ui(() => Find<Xamarin.Controls.SignaturePadView>(parts[1]).Strokes.Add(parts.Skip(2)
                            .Select(p => p.Split(',')).Select(p => (float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture))).ToList()));
                        break;
                    case "wait": return Settle(90000, false);
                    case "jobs":
                        var pending = Android.App.Job.JobScheduler.Instance.AllPendingJobs;
                        return pending.Count == 0 ? "jobs: none" : string.Join("\n", pending.Select(j => "job " + j.Id + " " + j.Service.Class.Name + (Device.NetworkOn ? "" : " (waiting for network)")));
                    case "quit": Ended = true; return "bye";
                    default: error = "unknown command " + parts[0]; break;
                }
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException || e is InvalidCastException)
            {
                error = e.Message;
            }
            var output = Settle(20000, false);
            return error == null ? output : "error: " + error + (output.Length > 0 ? "\n" + output : "");
        }

        public void Dispose() => Device.Shutdown();

        static void Ui(Action a)
        {
            Exception failure = null;
            Device.Ui.Run(() => { try { a(); } catch (Exception e) when (e is ArgumentException || e is FormatException || e is ArgumentOutOfRangeException || e is InvalidCastException) { failure = e; } });
            if (failure != null) throw failure;
        }

        static int IdOf(string name)
        {
            int id = Res.Id("Id", name);
            if (id == 0) throw new ArgumentException("no id named " + name);
            return id;
        }

        /// <summary>A view by id name, in the top dialog first, then on the current screen.</summary>
        static T Find<T>(string name) where T : View
        {
            // A view made in code without an id, in the top dialog, goes by its type name (e.g. EditText).
            int id = Res.Id("Id", name);
            var v = id == 0 ? Leaves(TopDialog()?.View).FirstOrDefault(c => c.Id == 0 && c.GetType().Name == name) : Shown(TopDialog()?.View, id) ?? Shown(Device.Top?.Content, id);
            if (v == null && id == 0) IdOf(name);
            if (v == null) throw new ArgumentException("no view " + name + " is shown");
            return v as T ?? throw new ArgumentException(name + " is a " + v.GetType().Name);
        }

        /// <summary>The first shown view with that id, as a person sees the screen.</summary>
        static View Shown(View v, int id)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return null;
            if (v.Id == id) return v;
            return v is ViewGroup g ? g.children.ToList().Select(c => Shown(c, id)).FirstOrDefault(c => c != null) : null;
        }

        static void Select(Spinner s, string choice)
        {
            var items = Enumerable.Range(0, s.Adapter?.Count ?? 0).Select(i => s.Adapter.GetItem(i).ToString()).ToList();
            int n = int.TryParse(choice, out var i) ? i : items.FindIndex(t => string.Equals(t, choice, StringComparison.OrdinalIgnoreCase));
            if (n < 0 || n >= items.Count) throw new ArgumentException("no choice " + choice);
            s.SetSelection(n);
        }

        static ShownDialog TopDialog()
        {
            var top = Device.Top;
            lock (Device.Dialogs) return Device.Dialogs.LastOrDefault(d => d.Owner == top || !(d.Owner is Android.App.Activity));
        }

        void Press(string text)
        {
            var dialog = TopDialog() ?? throw new ArgumentException("no dialog is shown");
            var button = dialog.Buttons.FirstOrDefault(b => string.Equals(b.Text, text, StringComparison.OrdinalIgnoreCase));
            if (button.Handler == null) throw new ArgumentException("no button " + text);
            Ui(button.Handler);
        }

        static void Photo(string file)
        {
            var request = Device.CameraRequest ?? throw new ArgumentException("the camera is not waiting for a photo");
            var result = Android.App.Result.Canceled;
            if (file != "cancel")
            {
                if (!File.Exists(file)) throw new ArgumentException("no file " + file);
                File.Copy(file, request.Output, true);
                result = Android.App.Result.Ok;
            }
            Device.CameraRequest = null;
            Ui(() => request.Activity.DeliverResult(request.RequestCode, result, null));
        }

        /// <summary>Waits for the app to settle, then gives the screen if it changed and the new events.</summary>
        string Settle(int timeoutMs, bool always)
        {
            bool settled = Device.WaitIdle(timeoutMs);
            var screen = Render();
            var sb = new StringBuilder();
            if (always || screen != lastScreen) sb.Append(screen);
            lastScreen = screen;
            lock (Device.Events)
            {
                foreach (var e in Device.Events) sb.Append(sb.Length > 0 ? "\n" : "").Append(e);
                Device.Events.Clear();
            }
            if (!settled) sb.Append(sb.Length > 0 ? "\n" : "").Append("(still busy)");
            if (Device.Crashed) Ended = true;
            else if (Device.Top == null) { Ended = true; sb.Append(sb.Length > 0 ? "\n" : "").Append("(app closed)"); }
            return sb.Length > 0 ? sb.ToString() : "(no change)";
        }

        static string Render()
        {
            var sb = new StringBuilder();
            Device.Ui.Run(() =>
            {
                var top = Device.Top;
                if (top == null) return;
                sb.Append("[" + top.GetType().Name + "]\n");
                if (top.Content != null) Write(sb, top.Content, 1);
                var dialog = TopDialog();
                if (dialog != null)
                {
                    sb.Append("<dialog>" + (dialog.Title != null ? " " + dialog.Title : "") + "\n");
                    if (dialog.Message != null) sb.Append("  " + dialog.Message + "\n");
                    if (dialog.View != null) Write(sb, dialog.View, 1);
                    if (dialog.Buttons.Count > 0) sb.Append("  buttons: " + string.Join(" ", dialog.Buttons.Select(b => "[" + b.Text + "]")) + "\n");
                }
                if (Device.Loading != null) sb.Append("<loading> " + Device.Loading + "\n");
            });
            return sb.ToString().TrimEnd('\n');
        }

        static string Name(View v) => Res.Name("Id", v.Id) is string n ? " " + n : "";

        static string Describe(View v) => v switch
        {
            Xamarin.Controls.SignaturePadView s => "SignaturePadView" + Name(v) + (s.IsBlank ? " (blank)" : " (" + s.Strokes.Count + " strokes)"),
            CheckBox c => "CheckBox" + Name(v) + (c.Checked ? " [x]" : " [ ]") + (c.Text.Length > 0 ? " \"" + c.Text + "\"" : ""),
            EditText e => "EditText" + Name(v) + ": \"" + e.Text + "\"" + (string.IsNullOrEmpty(e.Text) && e.Hint != null ? " (hint: " + e.Hint + ")" : ""),
            TextView t => t.GetType().Name + Name(v) + ": \"" + t.Text + "\"",
            ImageView i => i.GetType().Name + Name(v) + (i.Bitmap != null ? " bitmap " + i.Bitmap.Width + "x" + i.Bitmap.Height : i.DrawableName != null ? " @drawable/" + i.DrawableName : " (empty)"),
            Spinner s => "Spinner" + Name(v) + ": [" + s.SelectedItem + "] of (" + string.Join(" | ", Enumerable.Range(0, s.Adapter?.Count ?? 0).Select(n => s.Adapter.GetItem(n).ToString())) + ")",
            _ => v.GetType().Name + Name(v)
        };

        /// <summary>One line a leaf view; lists and pagers give one line a row; id-less containers add no line.</summary>
        static void Write(StringBuilder sb, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var pad = new string(' ', depth * 2);
            if (v is AdapterView list && !(v is Spinner) || v is Android.Support.V4.View.ViewPager)
            {
                var rows = ((ViewGroup)v).children.ToList();
                sb.Append(pad + v.GetType().Name + Name(v) + " (" + rows.Count + (v is Android.Support.V4.View.ViewPager ? " pages)" : " rows)") + "\n");
                for (int i = 0; i < rows.Count; i++)
                    sb.Append(pad + "  [" + i + "] " + string.Join(" | ", Leaves(rows[i]).Select(Describe)) + "\n");
                return;
            }
            if (v is ViewGroup g && !(v is Xamarin.Controls.SignaturePadView) && !(v is Spinner))
            {
                if (v.Id != 0) sb.Append(pad + Describe(v) + "\n");
                foreach (var c in g.children.ToList()) Write(sb, c, v.Id != 0 ? depth + 1 : depth);
                return;
            }
            sb.Append(pad + Describe(v) + "\n");
        }

        static IEnumerable<View> Leaves(View v)
        {
            if (v == null || v.Visibility != ViewStates.Visible) yield break;
            if (v is ViewGroup g && !(v is Xamarin.Controls.SignaturePadView) && !(v is AdapterView))
                foreach (var c in g.children.ToList()) foreach (var l in Leaves(c)) yield return l;
            else yield return v;
        }
    }
}
