/*
 * Persists small pieces of app state. Strings go to a private shared-preferences store named
 * "Variables", and JSON objects are read back from that store with Json.NET. A separate text blob
 * is written to and read from a file in the documents folder. Every preference read opens the same
 * store, so strings saved by AddData under "token", "CachedData" or "UserData" are what GetToken,
 * GetCachedData and GetUserData return. The class also exposes the package's version name and the
 * current time in a fixed time zone.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Android.Content;
using Android.Content.PM;
using static Tortador.DroidVC.Helpers.ModelHelper;
using Newtonsoft.Json;
using static Tortador.DroidVC.Helpers.WebApiHelper;

namespace Tortador.DroidVC.Helpers
{
    public class LocalData
    {
        /// <summary>
        /// Read once, when the class is first used, from the installed package's info.
        /// </summary>
        public static string APP_VERSION = Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionName;

        public static bool AddData(string name, string value)
        {
            ISharedPreferences preferences = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            ISharedPreferencesEditor editor = preferences.Edit();
            editor.PutString(name, value);
            // Commit writes synchronously. The method returns true whatever Commit reports.
            editor.Commit();
            return true;
        }

        public static string GetData(string name)
        {
            var localPreferences = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            return localPreferences.GetString(name, null);
        }

        public static LoginData GetCachedData()
        {
            var localPreferences = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            // A missing key gives null, which Json.NET's DeserializeObject rejects with an
            // exception.
            return JsonConvert.DeserializeObject<LoginData>(localPreferences.GetString("CachedData", null));
        }

        public static string GetToken()
        {
            var localPreferences = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            return localPreferences.GetString("token", null);
        }

        /// <summary>
        /// Gives null or an exception when nothing is stored.
        /// </summary>
        public static UserDataResponse GetUserData()
        {
            var localPreferences = Android.App.Application.Context.GetSharedPreferences("Variables", FileCreationMode.Private);
            return JsonConvert.DeserializeObject<UserDataResponse>(localPreferences.GetString("UserData", null));
        }

        public static DateTime GetGMTDateTime()
        {
            // Converts the current UTC instant into that zone, so the result includes its daylight
            // offset when one is in effect.
            TimeZoneInfo timeInfo = TimeZoneInfo.FindSystemTimeZoneById("GMT Standard Time");
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, timeInfo);
        }


        public static void SaveHandoverList(string data)
        {
            //VARIABLES
            string BaseFolder;
            string BaseFolderPathFile;

            BaseFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            BaseFolderPathFile = System.IO.Path.Combine(BaseFolder, "alrinexdata.txt");

            // Passing false overwrites any earlier list. WriteLine adds a trailing newline, which
            // GetHandoverList returns along with the text.
            using (var tw = new StreamWriter(BaseFolderPathFile, false))
            {
                tw.WriteLine(data);
            }
        }

        public static string GetHandoverList()
        {
            //VARIABLES
            string BaseFolder;
            string BaseFolderPathFile;

            BaseFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            BaseFolderPathFile = System.IO.Path.Combine(BaseFolder, "alrinexdata.txt");

            // Without the file, the result is null rather than an empty string.
            if (System.IO.File.Exists(BaseFolderPathFile))
            {
                using (StreamReader sr = new StreamReader(BaseFolderPathFile))
                {
                    string result = sr.ReadToEnd();
                    return result;
                }
            }
            else
            {
                return null;
            }

        }

    }
}
