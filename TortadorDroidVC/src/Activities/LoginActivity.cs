/*
 * Runs the app's launch screen, which signs the user in and hands off to StartActivity. On create
 * it reads a stored token expiry. A token that is still valid skips the form and goes straight on.
 * An expired or absent one starts an automatic sign-in if a username and password were saved
 * earlier. Manual sign-in comes from the button, which checks the network and the fields first.
 * Every path runs Login on a background task, which asks WebApiHelper for a token, saves the
 * credentials on success and tags crash reports with the signed-in user through one shared
 * handler.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Tortador.DroidVC.Helpers;
using Microsoft.AppCenter;
using static Tortador.DroidVC.Helpers.ModelHelper;

namespace Tortador.DroidVC.Activities
{
    /// <summary>
    /// Marked as the launcher so this screen opens first, with orientation fixed to portrait.
    /// </summary>
    [Activity(Label = "Tortador VC", MainLauncher = true, Theme = "@style/Theme.AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LoginActivity : Helpers.CustomActivity
    {
        Button btnLogin;
        EditText txtUsername;
        EditText txtPassword;
        /// <summary>
        /// Holds the latest dialog returned by ShowError, and each new error overwrites it.
        /// </summary>
        AlertDialog _dialog;
        // The one crash reporter on the static event; a new sign-in replaces it.
        static EventHandler<RaiseThrowableEventArgs> _crashReporter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Login);

            // App Center is started with analytics and crash reporting here, before SetUserId and
            // Crashes.TrackError are used later in this class.
            AppCenter.Start("<appcenter-app-secret>", typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Microsoft.AppCenter.Crashes.Crashes));

            btnLogin = FindViewById<Button>(Resource.Id.btnLogin);
            txtUsername = FindViewById<EditText>(Resource.Id.txtUsername);
            txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            TextView appVersion = FindViewById<TextView>(Resource.Id.appVersion);
            appVersion.Text = LocalData.APP_VERSION;

            btnLogin.Text = GetString(Resource.String.login_button);

            {
                // UserDialogs is bound to this activity before ShowLoading and HideLoading are
                // called below and in Login.
                UserDialogs.Init(this);
                string tokenExpiryDate = LocalData.GetData("tokenExpiryDate");
                if (!System.String.IsNullOrEmpty(tokenExpiryDate))
                {
                    var currentDate = System.DateTime.UtcNow;
                    // The stored expiry is compared with UTC now, and an equal time still counts
                    // as valid because the test is <=. An expiry one second ahead of now sends the
                    // user straight to StartActivity.
                    var tokenDate = System.DateTime.Parse(tokenExpiryDate);
                    if (currentDate <= tokenDate)
                    {
                        UserDataResponse user = LocalData.GetUserData();
                        AppCenter.SetUserId("User: " + user.User + ", Id: " + user.UserId + ", App version: " + LocalData.APP_VERSION);
                        // Removing the previous handler before adding the new one means recreating
                        // the activity does not stack reporters on the event.
                        AndroidEnvironment.UnhandledExceptionRaiser -= _crashReporter;
                        AndroidEnvironment.UnhandledExceptionRaiser += _crashReporter = (sender, args) =>
                        {
                            // The lambda captures the user read just above, so every later crash
                            // report carries that user's name, id and the app version.
                            var properties = new System.Collections.Generic.Dictionary<string, string>
                            { { "User:", user.User },
                                { "Id", user.UserId.ToString() },
                                { "AppVersion", LocalData.APP_VERSION } };
                            Microsoft.AppCenter.Crashes.Crashes.TrackError(args.Exception, properties);
                        };

                        StartActivity(typeof(StartActivity));
                        // Finishing closes the login screen so it is not shown again behind
                        // StartActivity. The return skips wiring the button for a screen that is
                        // closing.
                        Finish();
                        return;
                    }
                    else
                    {
                        // An expired token falls back to the saved credentials. Both must be
                        // non-empty, or the form is simply left for manual entry.
                        var keepUsername = LocalData.GetData("keepUsername");
                        var keepPassword = LocalData.GetData("keepPassword");

                        if (!System.String.IsNullOrEmpty(keepUsername) && !System.String.IsNullOrEmpty(keepPassword))
                        {
                            //check connection
                            if (!NetworkCheck.isConnected())
                            {
                                RunOnUiThread(() =>
                                {
                                    _dialog = ShowError("Error", "Please check internet connection");
                                });
                                return;
                            }

                            RunOnUiThread(() =>
                            {
                                UserDialogs.Instance.ShowLoading("Please wait");
                            });

                            // Login reads the credentials from the text boxes, so they are filled
                            // in before the task starts.
                            txtUsername.Text = keepUsername;
                            txtPassword.Text = keepPassword;

                            // Login runs on a thread-pool task, and its own UI updates go back
                            // through RunOnUiThread.
                            var task = new Task(() => Login());
                            task.Start();
                        }
                        
                    }
                }
                else
                {
                    // This is the same automatic sign-in as in the expired-token branch, used when
                    // no expiry has been stored at all.
                    var keepUsername = LocalData.GetData("keepUsername");
                    var keepPassword = LocalData.GetData("keepPassword");

                    if (!System.String.IsNullOrEmpty(keepUsername) && !System.String.IsNullOrEmpty(keepPassword))
                    {
                        //check connection
                        if (!NetworkCheck.isConnected())
                        {
                            RunOnUiThread(() =>
                            {
                                _dialog = ShowError("Error", "Please check internet connection");
                            });
                            return;
                        }

                        RunOnUiThread(() =>
                        {
                            UserDialogs.Instance.ShowLoading("Please wait");
                        });

                        txtUsername.Text = keepUsername;
                        txtPassword.Text = keepPassword;

                        var task = new Task(() => Login());
                        task.Start();
                    }
                }

                // The handler is attached only when OnCreate has not already returned above.
                btnLogin.Click += delegate
                    {
                        //check connection
                        if (!NetworkCheck.isConnected())
                        {
                            RunOnUiThread(() =>
                            {
                                _dialog = ShowError("Error", "Please check internet connection");
                            });
                            return;
                        }

                        // Empty fields show a short toast and stop before any loading indicator or
                        // request.
                        if (System.String.IsNullOrEmpty(txtUsername.Text) || System.String.IsNullOrEmpty(txtPassword.Text))
                        {
                            RunOnUiThread(() =>
                            {
                                Toast.MakeText(this, "Username or password is empty", ToastLength.Short).Show();
                            });

                            return;
                        }

                        RunOnUiThread(() =>
                        {
                            UserDialogs.Instance.ShowLoading("Please wait");
                        });

                        var task = new Task(() => Login());
                        task.Start();
                    };
            }
        }

        /// <summary>
        /// Leaving this override empty, without calling base, makes the back button do nothing on
        /// this screen.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        private async void Login()
        {
            //send login request

            WebApiHelper client = new WebApiHelper();

            // Input is trimmed, and the same trimmed values are the ones saved on success.
            var loginResponse = await client.GetToken(txtUsername.Text.Trim(), txtPassword.Text.Trim());

            if (loginResponse.isOK)
            {
                RunOnUiThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                });

                // Saving the credentials is what lets OnCreate sign in automatically after the
                // token has expired.
                LocalData.AddData("keepUsername", txtUsername.Text.Trim());
                LocalData.AddData("keepPassword", txtPassword.Text.Trim());

                // The user details used to tag App Center reports are read from local storage
                // after the token call succeeds.
                UserDataResponse user = LocalData.GetUserData();

                AppCenter.SetUserId("User: " + user.User + ", Id: " + user.UserId + ", App version: " + LocalData.APP_VERSION);
                AndroidEnvironment.UnhandledExceptionRaiser -= _crashReporter;
                AndroidEnvironment.UnhandledExceptionRaiser += _crashReporter = (sender, args) =>
                {
                    var properties = new System.Collections.Generic.Dictionary<string, string>
                            { { "User:", user.User },
                                { "Id", user.UserId.ToString() },
                                { "AppVersion", LocalData.APP_VERSION } };
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(args.Exception, properties);

                };

                //continue to follow up activity
                StartActivity(typeof(StartActivity));

                // Closes the login screen after StartActivity has been launched.
                Finish();
            }
            else
            {
                // The loading indicator is hidden on every failure before a dialog is shown.
                RunOnUiThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                });

                //alert dialog to user
                if (loginResponse.StatusCode == System.Net.HttpStatusCode.RequestTimeout.ToString())
                {
                    // A status code matching the name text of RequestTimeout gets a connection
                    // hint. Any other failure is reported as wrong login details.
                    RunOnUiThread(() =>
                    {
                        _dialog = ShowError("Error", "Request timeout. Check your internet connection");
                    });
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        _dialog = ShowError("Error", "Incorrect login details. Please try again");
                    });
                }
            }
        }
    }
}
