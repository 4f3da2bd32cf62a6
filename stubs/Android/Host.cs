// Stand-in for the Android system around the app: the activity stack, open dialogs, intents for other
// apps, the app's resources and the UI thread's idle pass. The device stand-in and the tests drive it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android
{
    public class OutsideRequest
    {
        public Intent Intent;
        public int RequestCode;
        public object Requester;
        public override string ToString() { return Intent.ToString(); }
    }

    public static class Host
    {
        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static readonly List<OutsideRequest> Requests = new List<OutsideRequest>();
        public static bool InBackground;
        public static string Imei = "356938035643809";
        public static string StorageRoot = Path.Combine(Path.GetTempPath(), "oro-device");
        public static Type ResourceType;
        public static string ResourceDir = Path.Combine(AppContext.BaseDirectory, "Resources");
        public const int ScreenWidth = 720, ScreenHeight = 1280;
        public const float Density = 2f;

        /// <summary>String resources the phone's owner has set otherwise (for instance the server's address).</summary>
        public static readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
        static Dictionary<string, string> strings;
        static Dictionary<string, string[]> arrays;

        public static Activity Current { get { return Activities.Count > 0 ? Activities[Activities.Count - 1] : null; } }
        public static Dialog TopDialog { get { return Dialogs.LastOrDefault(d => d.OwnerActivity == Current); } }

        public static void Reset()
        {
            Activities.Clear(); Dialogs.Clear(); Requests.Clear();
            InBackground = false;
        }

        public static Activity Launch(Assembly app, Intent intent = null)
        {
            Type launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (launcher == null) throw new InvalidOperationException("no activity is marked MainLauncher");
            ResourceType = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            intent = intent ?? new Intent();
            intent.Component = launcher;
            StartActivity(intent, null, -1);
            return Current;
        }

        internal static void StartActivity(Intent intent, object requester, int requestCode)
        {
            if (intent.Component == null)
            {
                Requests.Add(new OutsideRequest { Intent = intent, RequestCode = requestCode, Requester = requester });
                return;
            }
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Activities.Add(activity);
            InBackground = false;
            activity.Create();
            Idle();
        }

        internal static void Finish(Activity activity)
        {
            Activities.Remove(activity);
            Dialogs.RemoveAll(d => d.OwnerActivity == activity);
        }

        /// <summary>Answers the newest request made to another app (camera, gallery) with a result.</summary>
        public static void Answer(OutsideRequest request, Result result, Intent data)
        {
            Requests.Remove(request);
            if (request.Requester is Activity a) a.DeliverResult(request.RequestCode, result, data);
            else if (request.Requester is Fragment f) f.OnActivityResult(request.RequestCode, result, data);
            Idle();
        }

        /// <summary>The UI thread's idle pass: spinners report a changed selection, as after a layout.</summary>
        public static void Idle()
        {
            for (int round = 0; round < 20; round++)
            {
                var spinners = VisibleRoots().SelectMany(r => r.Descendants()).OfType<AdapterView>()
                    .Where(s => s.SelectionPending).ToList();
                if (spinners.Count == 0) return;
                foreach (var s in spinners) s.ReportSelection();
            }
        }

        public static IEnumerable<View> VisibleRoots()
        {
            var roots = new List<View>();
            if (Current?.ContentView != null) roots.Add(Current.ContentView);
            foreach (var d in Dialogs.Where(d => d.OwnerActivity == Current).ToList()) if (d.ContentView != null) roots.Add(d.ContentView);
            return roots;
        }

        static Dictionary<string, int> Constants(string cls)
        {
            var nested = ResourceType?.GetNestedType(cls);
            if (nested == null) return new Dictionary<string, int>();
            return nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral)
                .ToDictionary(f => f.Name, f => (int)f.GetRawConstantValue());
        }

        public static string ResourceName(string cls, int id)
        {
            return Constants(cls).FirstOrDefault(kv => kv.Value == id).Key;
        }

        public static int ResourceId(string cls, string name)
        {
            return Constants(cls).TryGetValue(name, out int id) ? id : 0;
        }

        static void LoadValues()
        {
            if (strings != null) return;
            strings = new Dictionary<string, string>();
            arrays = new Dictionary<string, string[]>();
            string dir = Path.Combine(ResourceDir, "values");
            if (!Directory.Exists(dir)) return;
            foreach (string file in Directory.GetFiles(dir, "*.xml"))
            {
                var doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlElement e in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
                {
                    if (e.Name == "string") strings[e.GetAttribute("name")] = e.InnerText;
                    else if (e.Name == "string-array")
                        arrays[e.GetAttribute("name")] = e.ChildNodes.OfType<XmlElement>().Select(i => i.InnerText).ToArray();
                }
            }
        }

        public static string GetString(int id)
        {
            LoadValues();
            string name = ResourceName("String", id);
            if (name != null && Settings.TryGetValue(name, out string setting)) return setting;
            return name != null && strings.TryGetValue(name, out string s) ? s : throw new Android.Content.Res.Resources.NotFoundException(id);
        }

        public static string[] GetStringArray(int id)
        {
            LoadValues();
            string name = ResourceName("Array", id);
            return name != null && arrays.TryGetValue(name, out string[] a) ? a : throw new Android.Content.Res.Resources.NotFoundException(id);
        }

        internal static string ResolveText(string text)
        {
            if (text != null && text.StartsWith("@string/"))
            {
                LoadValues();
                return strings.TryGetValue(text.Substring(8), out string s) ? s : text;
            }
            return text;
        }

        public static string LayoutFile(int id)
        {
            string name = ResourceName("Layout", id) ?? throw new Android.Content.Res.Resources.NotFoundException(id);
            return Path.Combine(ResourceDir, "layout", name + ".axml");
        }
    }
}
