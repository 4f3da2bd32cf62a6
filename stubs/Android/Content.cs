// Stand-in for Xamarin's Mono.Android: Android.Content (Context, Intent, PackageManager, Resources, ContentResolver).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Database;
using Android.Views;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string TelephonyService = "phone";

        public virtual Resources Resources { get { return Resources.System; } }
        public virtual Context ApplicationContext { get { return this; } }
        public int WallpaperDesiredMinimumHeight { get { return Host.ScreenHeight; } }
        public virtual ContentResolver ContentResolver { get { return ContentResolver.Instance; } }
        public virtual PackageManager PackageManager { get { return PackageManager.Instance; } }
        public virtual void StartActivity(Intent intent) { Host.StartActivity(intent, null, -1); }
        public virtual void SendBroadcast(Intent intent) { Host.Requests.Add(new OutsideRequest { Intent = intent, RequestCode = -1 }); }
        public string GetString(int resId) { return Resources.GetString(resId); }

        public virtual object GetSystemService(string name)
        {
            switch (name)
            {
                case TelephonyService: return new Android.Telephony.TelephonyManager();
                default: return null;
            }
        }
    }

    public class ContextWrapper : Context
    {
        readonly Context baseContext;
        public ContextWrapper() { }
        public ContextWrapper(Context baseContext) { this.baseContext = baseContext; }
        public virtual Context BaseContext { get { return baseContext ?? this; } }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; private set; }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = type; }

        public Type Component { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }

        Intent Put(string name, object value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, string value) { return Put(name, value); }
        public Intent PutExtra(string name, int value) { return Put(name, value); }
        public Intent PutExtra(string name, bool value) { return Put(name, value); }
        public Intent PutExtra(string name, byte[] value) { return Put(name, value); }
        public Intent PutExtra(string name, Java.Lang.Object value) { return Put(name, value); }

        public string GetStringExtra(string name) { return extras.TryGetValue(name, out object v) ? v as string : null; }
        public byte[] GetByteArrayExtra(string name) { return extras.TryGetValue(name, out object v) ? v as byte[] : null; }
        public Java.Lang.Object GetParcelableExtra(string name) { return extras.TryGetValue(name, out object v) ? v as Java.Lang.Object : null; }

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser).PutExtra(ExtraIntent, target);
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Component != null) parts.Add(Component.Name);
            if (Action != null) parts.Add(Action);
            if (Data != null) parts.Add(Data.ToString());
            if (Type != null) parts.Add(Type);
            if (GetParcelableExtra(ExtraIntent) is Intent inner) parts.Add("(" + inner + ")");
            foreach (var kv in extras.Where(kv => kv.Value is Android.Net.Uri)) parts.Add(kv.Key + "=" + kv.Value);
            return string.Join(" ", parts);
        }
    }

    public class ContentResolver
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
        internal static readonly Dictionary<string, string> Files = new Dictionary<string, string>();

        /// <summary>Makes a content Uri of the media store for a file, as the gallery answers.</summary>
        public static Android.Net.Uri Publish(string path)
        {
            string uri = "content://media/external/images/media/" + (Files.Count + 1);
            Files[uri] = path;
            return Android.Net.Uri.Parse(uri);
        }

        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            if (!Files.TryGetValue(uri.ToString(), out string path)) return null;
            return new FileCursor(projection ?? new[] { "_data" }, path);
        }

        class FileCursor : Java.Lang.Object, ICursor
        {
            readonly string[] columns;
            readonly string path;
            public FileCursor(string[] columns, string path) { this.columns = columns; this.path = path; }
            public bool MoveToFirst() { return true; }
            public int GetColumnIndex(string name) { return Array.IndexOf(columns, name); }
            public string GetString(int column) { return columns[column] == "_data" ? path : null; }
            public void Close() { }
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Landscape = 0, Portrait = 1 }

    [Flags]
    public enum PackageInfoFlags { MatchDefaultOnly = 65536 }

    public class ResolveInfo : Java.Lang.Object
    {
    }

    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            return new List<ResolveInfo> { new ResolveInfo() };
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources System = new Resources();

        public class NotFoundException : Exception
        {
            public NotFoundException(int id) : base("Resource ID #0x" + id.ToString("x")) { }
        }

        public Android.Util.DisplayMetrics DisplayMetrics { get { return new Android.Util.DisplayMetrics(); } }
        public string GetString(int id) { return Host.GetString(id); }
        public string[] GetStringArray(int id) { return Host.GetStringArray(id); }
    }
}
