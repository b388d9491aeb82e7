// Stand-in for Android's application framework (Android.App, Android.Content, Android.OS and the
// support library's compat classes): only the types and members that the app calls, run by AndroidHost.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        internal View Content;

        public Intent Intent { get; set; }
        public Window Window { get; } = new Window();
        public PackageManager PackageManager { get; } = new PackageManager();

        internal void Create() => OnCreate(null);

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        public void SetContentView(int layoutResID) =>
            Content = AndroidHost.Inflate(XDocument.Load(AndroidHost.Resource(layoutResID)).Root, this);

        public T FindViewById<T>(int id) where T : View => (T)Content?.Tree().FirstOrDefault(v => v.Id == id);

        /// <summary>
        /// The activity leaves the host's list at once and no lifecycle method runs, unlike
        /// Android, which finishes it later through onPause and onDestroy.
        /// </summary>
        public void Finish() => AndroidHost.Activities.Remove(this);

        public void FinishAffinity() => AndroidHost.Activities.Clear();

        /// <summary>The camera: it takes the host's next picture, into ExtraOutput's file when one is
        /// given, else as the "data" Bitmap; with no picture the capture is cancelled.</summary>
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            // The result, cancelled or not, is delivered before this method returns, unlike
            // Android, which calls onActivityResult only after the started activity ends. Any
            // action other than image capture is cancelled here instead of being launched.
            if (intent.Action != MediaStore.ActionImageCapture || AndroidHost.Pictures.Count == 0)
            {
                OnActivityResult(requestCode, Result.Canceled, null);
                return;
            }
            string picture = AndroidHost.Pictures.Dequeue();
            var data = new Intent(MediaStore.ActionImageCapture);
            if (intent.Extras.Get(MediaStore.ExtraOutput) is Android.Net.Uri output)
                System.IO.File.Copy(picture, output.Path, true);
            else
                data.PutExtra("data", BitmapFactory.DecodeFile(picture));
            OnActivityResult(requestCode, Result.Ok, data);
        }
    }

    public class AlertDialog
    {
        readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> buttons = new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        public class Builder
        {
            public Builder(Context context) { }

            public AlertDialog Create() => new AlertDialog();
        }

        public string Title { get; private set; }
        public string Message { get; private set; }
        public IEnumerable<string> Buttons => buttons.Select(b => b.Key);

        public void SetTitle(string title) => Title = title;

        public void SetMessage(string message) => Message = message;

        public void SetIcon(int iconId) => AndroidHost.Resource(iconId);

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) =>
            buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler));

        public void Show() => AndroidHost.Dialog = this;

        internal void Click(string text)
        {
            EventHandler<DialogClickEventArgs> handler = buttons.FirstOrDefault(b => b.Key == text).Value
                ?? throw new ArgumentException("The dialog has no button " + text);
            AndroidHost.Dialog = null;
            handler(this, new DialogClickEventArgs());
        }
    }

    public class DownloadManager { }
}

namespace Android.Content
{
    public class Context
    {
        public const string ConnectivityService = "connectivity";

        public string PackageName => (string)AndroidHost.Manifest.Root.Attribute("package");
        public Context ApplicationContext => Android.App.Application.Context;

        /// <summary>
        /// Any other name gives null here, while Android returns a service for each name it knows.
        /// </summary>
        public object GetSystemService(string name) => name == ConnectivityService ? new Android.Net.ConnectivityManager() : null;

        public Java.IO.File GetExternalFilesDir(string type) =>
            new Java.IO.File(Directory.CreateDirectory(System.IO.Path.Combine(AndroidHost.Folder, "files", type)).FullName);

        public void StartActivity(Intent intent) => AndroidHost.Launch(intent);
    }

    public class Intent
    {
        public Intent(Context context, Type type) { Component = type; }

        public Intent(string action) { Action = action; }

        public Type Component { get; }
        public string Action { get; }
        public Bundle Extras { get; } = new Bundle();

        public void PutExtra(string name, object value) => Extras.values[name] = value;

        public string GetStringExtra(string name) => Extras.Get(name) as string;

        public int GetIntExtra(string name, int defaultValue) => Extras.Get(name) is int value ? value : defaultValue;

        /// <summary>The phone has a camera app, the only activity the app starts by action.</summary>
        public ComponentName ResolveActivity(PackageManager pm) => new ComponentName();
    }

    public class ComponentName { }

    public class DialogClickEventArgs : EventArgs { }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }

    public enum ScreenOrientation { Portrait = 1 }

    public class PackageManager { }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object Get(string key) => values.TryGetValue(key, out object value) ? value : null;
    }

    public static class Process
    {
        public static int MyPid() => System.Diagnostics.Process.GetCurrentProcess().Id;

        public static void KillProcess(int pid)
        {
            // Killing the own process throws ProcessKilledException instead of ending it, and any
            // other pid is ignored, unlike Android, which sends that process a kill signal.
            if (pid == MyPid())
                throw new ProcessKilledException();
        }
    }

    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";
    }
}

namespace Android.Provider
{
    public class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}

namespace Android
{
    public class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
        }
    }
}

namespace Android.Support.V4.App
{
    public class ActivityCompat
    {
        /// <summary>As a user who taps Allow: each permission the manifest declares is granted at once.</summary>
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode)
        {
            XElement manifest = AndroidHost.Manifest.Root;
            Permission[] results = permissions.Select(p => manifest.Elements("uses-permission")
                .Any(u => (string)u.Attribute(AndroidHost.android + "name") == p) ? Permission.Granted : Permission.Denied).ToArray();
            for (int i = 0; i < permissions.Length; i++)
                if (results[i] == Permission.Granted)
                    AndroidHost.Granted.Add(permissions[i]);
            activity.OnRequestPermissionsResult(requestCode, permissions, results);
        }
    }
}

namespace Android.Support.V4.Content
{
    public class ContextCompat
    {
        /// <summary>
        /// Only permissions granted through RequestPermissions count here, unlike Android, where
        /// normal permissions declared in the manifest are granted at install.
        /// </summary>
        public static Permission CheckSelfPermission(Context context, string permission) =>
            AndroidHost.Granted.Contains(permission) ? Permission.Granted : Permission.Denied;
    }

    public class FileProvider
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            if (!AndroidHost.Manifest.Descendants("provider").Any(p => (string)p.Attribute(AndroidHost.android + "authorities") == authority))
                throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
            // The Uri holds the plain file path rather than Android's content: uri, and the file
            // is not checked against the provider's configured paths.
            return new Android.Net.Uri(file.AbsolutePath);
        }
    }
}

namespace Android.Runtime
{
    public class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Assembly)]
    public class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }

        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        /// <summary>The app's ids need no update: the stand-in loads no library's resources.</summary>
        public static void UpdateIdValues() { }
    }
}
