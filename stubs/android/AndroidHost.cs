// Stand-in for the Android host that runs the app on a phone: it starts activities, inflates their
// layouts from the app's Resources folder, keeps the showing dialog and the toasts, runs the main
// thread's message loop, and holds the phone's settings (network, granted permissions, the camera's
// pictures). The example and the tests drive it as a user does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android
{
    public static class AndroidHost
    {
        internal static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static readonly MainLoop loop = new MainLoop();
        static bool killed;

        public static bool NetworkUp = true;
        public static readonly Queue<string> Pictures = new Queue<string>();
        public static readonly HashSet<string> Granted = new HashSet<string>();
        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<string> Toasts = new List<string>();
        public static AlertDialog Dialog;
        public static Assembly App { get; private set; }

        public static Activity Top => Activities.LastOrDefault();
        public static bool Ended => killed || Activities.Count == 0;
        internal static string Folder => AppDomain.CurrentDomain.BaseDirectory;
        internal static XDocument Manifest => XDocument.Load(Path.Combine(Folder, "Properties", "AndroidManifest.xml"));
        static Type Designer => App.GetType(App.GetCustomAttribute<ResourceDesignerAttribute>().FullName);

        /// <summary>A new process of the app, started by the launcher with this intent.</summary>
        public static void Start(Intent intent)
        {
            App = intent.Component.Assembly;
            killed = false;
            Activities.Clear();
            Toasts.Clear();
            Dialog = null;
            Do(() => Launch(intent));
        }

        public static void Click(string idOrText) => Do(() =>
        {
            if (Dialog != null)
            {
                Dialog.Click(idOrText);
                return;
            }
            View view = Find(idOrText);
            if (view.Enabled && view.Visibility == ViewStates.Visible)
                view.PerformClick();
        });

        public static void Type(string id, string text) => Do(() => ((EditText)Find(id)).Text = text);

        public static void Select(string id, int position) => Do(() => ((Spinner)Find(id)).SetSelection(position));

        /// <summary>The views of the top activity, in layout order, those added at run time included.</summary>
        public static IEnumerable<View> Views => Top?.Content?.Tree() ?? Enumerable.Empty<View>();

        public static string IdName(int id) => Designer.GetNestedType("Id").GetFields().FirstOrDefault(f => (int)f.GetValue(null) == id)?.Name;

        static View Find(string idOrText) =>
            Views.FirstOrDefault(v => IdName(v.Id) == idOrText) ?? Views.FirstOrDefault(v => (v as TextView)?.Text == idOrText)
            ?? throw new ArgumentException("No view " + idOrText + " on the screen");

        static void Do(Action action)
        {
            try
            {
                action();
                loop.RunUntilIdle();
            }
            catch (ProcessKilledException)
            {
                killed = true;
                Activities.Clear();
                Dialog = null;
            }
        }

        internal static void Launch(Intent intent)
        {
            SynchronizationContext.SetSynchronizationContext(loop);
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Activities.Add(activity);
            activity.Create();
        }

        /// <summary>The file of a layout, drawable or mipmap resource; a missing one throws as on a phone.</summary>
        internal static string Resource(int id)
        {
            foreach (Type kind in Designer.GetNestedTypes())
            {
                FieldInfo field = kind.GetFields().FirstOrDefault(f => (int)f.GetValue(null) == id);
                string file = field == null ? null : Directory.GetDirectories(Path.Combine(Folder, "Resources"), kind.Name.ToLower() + "*")
                    .SelectMany(d => Directory.GetFiles(d, field.Name + ".*")).FirstOrDefault();
                if (file != null)
                    return file;
            }
            throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        /// <summary>
        /// Only the id and text attributes are read, and every tag is looked up among the
        /// Android.Widget types, whereas a real LayoutInflater applies the other attributes, such
        /// as layout sizes, and also accepts tags like View and full class names of custom views.
        /// </summary>
        internal static View Inflate(XElement element, Context context)
        {
            var view = (View)Activator.CreateInstance(typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName, true), context);
            string id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = (int)Designer.GetNestedType("Id").GetField(id.Substring(id.IndexOf('/') + 1)).GetValue(null);
            if (view is TextView text)
                text.Text = (string)element.Attribute(android + "text") ?? "";
            view.LayoutParameters = new ViewGroup.LayoutParams();
            foreach (XElement child in element.Elements())
                ((ViewGroup)view).AddView(Inflate(child, context));
            return view;
        }
    }

    /// <summary>Killing the app's own process ends it where it stands.</summary>
    class ProcessKilledException : Exception { }

    /// <summary>The main thread's Looper: web-service replies are posted here and run by the host.</summary>
    class MainLoop : SynchronizationContext
    {
        readonly Queue<KeyValuePair<SendOrPostCallback, object>> queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();
        int pending;

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (queue)
            {
                queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
                Monitor.PulseAll(queue);
            }
        }

        public override void OperationStarted()
        {
            lock (queue)
                pending++;
        }

        public override void OperationCompleted()
        {
            lock (queue)
            {
                pending--;
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>
        /// Unlike a Looper, which loops for the life of its thread, posted callbacks run only here,
        /// after each simulated user action, and this returns once the queue is empty and no
        /// started operation is still pending.
        /// </summary>
        public void RunUntilIdle()
        {
            while (true)
            {
                KeyValuePair<SendOrPostCallback, object> next;
                lock (queue)
                {
                    while (queue.Count == 0 && pending > 0)
                        Monitor.Wait(queue);
                    if (queue.Count == 0)
                        return;
                    next = queue.Dequeue();
                }
                next.Key(next.Value);
            }
        }
    }
}
