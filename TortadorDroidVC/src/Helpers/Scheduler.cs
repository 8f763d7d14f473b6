/*
 * An Android job service that uploads locally stored damage images, parking-bay photos and damage
 * diagrams to blob storage, then posts each record to the web API and marks its database row as
 * synced. OnStartJob registers a broadcast receiver, runs the work on a pool thread under a
 * 90-second cancellation token, and returns true so the job stays active until JobFinished is
 * called. The three tables are processed in order: damages, parking jobs, diagrams. Rows that fail
 * stay unsynced for the next run. If any images were counted, a broadcast reports the count, and
 * OnDestroy unregisters the receiver.
 */
using static Tortador.DroidVC.Helpers.ModelHelper;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.App.Job;
using Tortador.DroidVC.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace Tortador.DroidVC.Helpers
{
    /// <summary>
    /// JobScheduler binds only to services that declare the BIND_JOB_SERVICE permission; the name
    /// given is the one the job is scheduled against.
    /// </summary>
    [Service(Name = "com.ixnemex.tortador.SyncService", Permission = "android.permission.BIND_JOB_SERVICE")]
    public class Scheduler : JobService
    {
        /// <summary>
        /// One receiver instance per service object, so the unregister in OnDestroy removes the
        /// same object that was registered.
        /// </summary>
        BroadCastHelper receiver = new BroadCastHelper();

        public override bool OnStartJob(JobParameters jobParams)
        {
            try
            {
                // A receiver is registered on every run, so the sync result broadcast sent below
                // reaches it; it is unregistered when the service is destroyed.
                this.RegisterReceiver(receiver: receiver, filter: new IntentFilter("com.ixnemex.tortador.Broadcast"));

                Intent broadcastIntent = new Intent();
                broadcastIntent.SetAction("com.ixnemex.tortador.Broadcast");

                // The token cancels after 90000 ms, or 90 seconds. It is checked only when the
                // task starts; the awaited uploads and posts below are not passed the token.
                CancellationTokenSource cts = new CancellationTokenSource(90000);

                Task.Run(async () =>
                {
                    cts.Token.ThrowIfCancellationRequested();
                    if (!NetworkCheck.isConnected())
                    {
                        // This runs on a pool thread with no Looper, so the Toast is shown on the
                        // UI thread.
                        Application.SynchronizationContext.Post(_ => Toast.MakeText(this, "Check your internet connection and start again.", ToastLength.Long).Show(), null);
                        // Passing false asks JobScheduler not to reschedule the job.
                        JobFinished(jobParams, false);
                    }
                    else
                    {
                        WebApiHelper api = new WebApiHelper();

                        DatabaseService db = new DatabaseService();

                        var damages = db.GetDamages();

                        int count = 0;

                        // Each unsynced damage row holds its images as a JSON list; each image's
                        // upload state is saved straight after its upload, so images already done
                        // keep their state if the run stops partway and are not uploaded again.
                        if (damages.Where(x => x.Synced == false).Count() > 0)
                        {
                            foreach (DatabaseService.DamageTable item in damages.Where(x => x.Synced == false))
                            {
                                // The Images column stores the damage's image list as JSON; it is
                                // deserialized, changed and written back per image.
                                List<ImageItem> imageList = JsonConvert.DeserializeObject<List<ImageItem>>(item.Images);
                                foreach (ImageItem img in imageList)
                                {
                                    if (img.Uploaded)
                                        continue;
                                    // An empty or null URL leaves Uploaded false, so the image is
                                    // tried again next run.
                                    img.ImageUploadedUrl = await FileUpload.UploadToBlob(img.ImageOriginal);
                                    if (!string.IsNullOrEmpty(img.ImageUploadedUrl))
                                    {
                                        img.Uploaded = true;
                                    }
                                    item.Images = JsonConvert.SerializeObject(imageList);
                                    db.UpdateDamage(item);
                                }

                                // Reads the row back from the database, so the post is built from
                                // the image states just saved.
                                DatabaseService.DamageTable dTable = db.GetDamages().Where(x => x.Id == item.Id).FirstOrDefault();
                                List<ImageItem> imageListUploaded = JsonConvert.DeserializeObject<List<ImageItem>>(dTable.Images);
                                bool imageuploadcompleted = true;
                                var damage = new DamagesHelper();
                                damage.Damage = new VcDamage();
                                damage.EntryId = item.EntryId;
                                damage.Damage.Images = new List<VcAsset>();
                                foreach (var img in imageListUploaded)
                                {
                                    if (img.Uploaded == false)
                                    {
                                        imageuploadcompleted = false;
                                    }
                                    else
                                    {
                                        damage.Damage.Images.Add(new VcAsset { EndPoint = img.ImageUploadedUrl, Notes = img.Note });
                                    }
                                }
                                // The damage is posted only when every image uploaded; otherwise
                                // the row stays unsynced and the images not yet uploaded are
                                // uploaded next run.
                                if (imageuploadcompleted == true)
                                {
                                    damage.Damage.Status = DamageStatus.Open;
                                    
                                    WebApiHelper.HttpClientResponse response = await api.Post("api/vc/adddamage", damage, WebApiHelper.HttpMethod.Post);

                                    if (response.isOK)
                                    {
                                        // Adds only this damage's uploaded images to the count,
                                        // and only after the post succeeds.
                                        count = count + imageListUploaded.Where(x => x.Uploaded == true).Count();
                                        item.Synced = true;
                                        db.UpdateDamage(item);
                                    }
                                }
                            }
                        }

                        // A parking row with an image path is uploaded and then posted, and
                        // becomes synced only if both steps succeed. A row with no image path is
                        // marked synced without any post.
                        var parkingJobsTable = db.GetParkingJobs();
                        if (parkingJobsTable.Where(x => x.Synced == false).Count() > 0)
                        {
                            foreach (var item in parkingJobsTable.Where(x => x.Synced == false))
                            {
                                ParkingHelper parking = new ParkingHelper();
                                parking.EntryId = item.EntryId;
                                parking.CodeId = item.CodeId;
                                string imageUrl = null;
                                if (!string.IsNullOrEmpty(item.ImageUrl))
                                {
                                    imageUrl = await FileUpload.UploadToBlob(item.ImageUrl);
                                    if (!string.IsNullOrEmpty(imageUrl))
                                    {
                                        parking.ParkingBay = new VcParkingBay { ParkingBay = item.ParkingBay, Notes = item.Notes, ImageUrl = imageUrl };

                                        WebApiHelper.HttpClientResponse response = await api.Post("api/vc/addparkingimage", parking, WebApiHelper.HttpMethod.Post);

                                        if (response.isOK)
                                        {
                                            item.Synced = true;
                                        }
                                    }
                                }
                                else
                                {
                                    item.Synced = true;
                                }
                                // The row is saved whether or not it was synced.
                                db.UpdateParkingJob(item);
                            }
                        }

                        var diagramJobsTable = db.GetDiagramJobs();
                        if (diagramJobsTable.Where(x => x.Synced == false).Count() > 0)
                        {
                            foreach (var item in diagramJobsTable.Where(x => x.Synced == false))
                            {
                                var diagramPost = new DiagramHelper();
                                diagramPost.EntryId = item.EntryId;
                                // The stored JSON holds a diagram with a main image path and
                                // points that may carry additional images.
                                var saved = JsonConvert.DeserializeObject<DiagramHelper>(item.Diagram);
                                var diagram = saved.Diagram;

                                string urlMain = null;
                                bool uploadedMain = false;
                                bool uploadedAdditional = false;

                                // uploadedMain becomes true only when a main image path is present
                                // and its upload returns a URL, and the post below requires it.
                                if (!string.IsNullOrEmpty(diagram.MainImage))
                                {
                                    urlMain = await FileUpload.UploadToBlob(diagram.MainImage);
                                    if (!string.IsNullOrEmpty(urlMain))
                                    {
                                        uploadedMain = true;
                                        diagram.MainImage = urlMain;
                                        // The count grows with each successful upload even if the
                                        // diagram post later fails.
                                        count = count + 1;
                                    }
                                }

                                int totalImages = 0;
                                int totalUploadedImages = 0;
                                foreach (var point in diagram.Points)
                                {
                                    if (point.AdditionalImages != null)
                                    {
                                        var pointImages = point.AdditionalImages.Count();
                                        totalImages = totalImages + pointImages;
                                        if (pointImages > 0)
                                        {
                                            foreach (var image in point.AdditionalImages)
                                            {
                                                // An endpoint already on that blob host is not
                                                // uploaded again, but it still counts as uploaded.
                                                // For example, with 3 images, 1 already remote and 2
                                                // new ones uploaded, totalUploadedImages reaches 3
                                                // and count grows by 3.
                                                if (!image.EndPoint.Contains("tortador.blob.core.windows.net"))
                                                {
                                                    image.EndPoint = await FileUpload.UploadToBlob(image.EndPoint);
                                                }
                                                if (!string.IsNullOrEmpty(image.EndPoint))
                                                {
                                                    totalUploadedImages = totalUploadedImages + 1;
                                                    count = count + 1;
                                                }
                                            }
                                        }
                                    }
                                }
                                // True when every additional image ends with a non-empty endpoint;
                                // a diagram with no additional images gives 0 equals 0, which is
                                // true.
                                if (totalImages == totalUploadedImages)
                                {
                                    uploadedAdditional = true;
                                }

                                if (uploadedMain == true && uploadedAdditional == true)
                                {
                                    diagramPost.Diagram = diagram;

                                    WebApiHelper.HttpClientResponse response = await api.Post("api/vc/adddiagram", diagramPost, WebApiHelper.HttpMethod.Post);

                                    if (response.isOK)
                                    {
                                        item.Synced = true;
                                    }
                                }
                                // The row is saved whether or not the post happened; only its
                                // Synced flag is set here.
                                db.UpdateDiagramJob(item);
                            }
                        }
                        if (count > 0)
                        {
                            // The broadcast is sent only when at least one image was counted; the
                            // receiver registered above gets the message in the data extra.
                            broadcastIntent.PutExtra("data", count.ToString() + " images has been synced");
                            this.SendBroadcast(broadcastIntent);
                        }
                    }
                    JobFinished(jobParams, false);
                }, cts.Token).ContinueWith(task =>
                {
                    // If the task faults, the job is still finished so it is not left active; a
                    // cancelled task is not finished here.
                    if (!task.IsCanceled && task.IsFaulted)
                        JobFinished(jobParams, false);
                });

                // Returning true tells JobScheduler the work continues on another thread until
                // JobFinished is called.
                return true;
            }
            catch (Exception ex)
            {
                // Only exceptions thrown while OnStartJob runs, such as from registering the
                // receiver, reach this handler. They are reported to App Center Crashes with the
                // cached user's id, name and customer.
                UserDataResponse user = LocalData.GetUserData();
                Dictionary<string, string> properties = new Dictionary<string, string>{
                    {"UserId", user.UserId.ToString()},
                    {"User", user.User},
                    {"Customer", user.Customer}
                };
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex, properties); 
                return true;
            }
        }

        /// <summary>
        /// Returning false means the job is not rescheduled when the system stops it; the running
        /// task is not cancelled here.
        /// </summary>
        public override bool OnStopJob(JobParameters jobParams)
        {
            return false;
        }

        public override void OnDestroy()
        {
            // Matches the registration made in OnStartJob.
            this.UnregisterReceiver(receiver);
            base.OnDestroy();
        }

    }
}
