/*
 * Shows the pending entries returned after a parking bay is saved and makes sure a background job
 * is scheduled. OnCreate deserializes the JSON "pending" extra into VcEntries and binds the list
 * through PendingAdapter. It then schedules the Scheduler job service under id 1 when the app has
 * no pending jobs. JobSchedulerHelpers builds the JobInfo.Builder for a JobService type.
 */
using System.Collections.Generic;
using Android.App;
using Android.App.Job;
using Android.Content;
using Android.OS;
using Android.Widget;
using Tortador.DroidVC.Helpers;
using Newtonsoft.Json;
using VcEntries = Tortador.DroidVC.Helpers.ModelHelper.VcEntries;
namespace Tortador.DroidVC.Activities
{
    [Activity(Label = "PendingActivity", Theme = "@style/Theme.AppTheme", MainLauncher = false, ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class PendingActivity : CustomActivity
    {
        private PendingAdapter adapter;
        private AlertDialog _dialog;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.PendingActivity);
            ImageButton btBack = FindViewById<ImageButton>(Resource.Id.imageView6);
            btBack.Click += (c, e) =>
            {
                StartActivity(typeof(StartActivity));
                Finish();

            };
            string data = Intent.GetStringExtra("pending") ?? "";
            // A missing or empty extra sends the user back to the start screen instead of showing
            // an empty list.
            if (string.IsNullOrEmpty(data))
            {
                RunOnUiThread(() =>
                {
                    Toast.MakeText(this, "Error: Pending job list is empty", ToastLength.Short).Show();

                });
                Intent intent = new Intent(this, typeof(StartActivity));
                this.StartActivity(intent);
                Finish();
                return;
            }
            List<VcEntries> pending = JsonConvert.DeserializeObject<List<VcEntries>>(data);
            ListView lvPendingView = FindViewById<ListView>(Resource.Id.listPending);
            adapter = new PendingAdapter(this, pending);
            RunOnUiThread(() =>
            {
                lvPendingView.Adapter = adapter;
            });
            JobScheduler js = (JobScheduler)GetSystemService(JobSchedulerService);
            // This counts every pending job of the app, not just id 1. Scheduling only when none
            // are pending means a job that is already queued is not replaced.
            if (js.AllPendingJobs.Count == 0)
            {
                // The job runs only when some network connection is available.
                var jobInfo = this.CreateJobBuilderUsingJobId<Scheduler>(1)
                        .SetRequiredNetworkType(NetworkType.Any)
                        .Build();
                js.Schedule(jobInfo);
            }

        }
        /// <summary>
        /// Back always goes to the start screen, because the ParkingBayActivity that opened this
        /// screen has already finished.
        /// </summary>
        public override void OnBackPressed()
        {
            StartActivity(typeof(StartActivity));
            Finish();
        }
    }
    public static class JobSchedulerHelpers
    {
        /// <summary>
        /// Converts the .NET type T to its Java class so the scheduler can name the service
        /// component, then starts a builder under the given job id.
        /// </summary>
        public static JobInfo.Builder CreateJobBuilderUsingJobId<T>(
                        this Context context, int jobId) where T : JobService
        {
            var javaClass = Java.Lang.Class.FromType(typeof(T));
            var componentName = new ComponentName(context, javaClass);
            return new JobInfo.Builder(jobId, componentName);
        }
    }
}
