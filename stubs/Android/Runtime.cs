// Stand-in for Xamarin's Mono.Android: Android.Runtime, Android.OS, Android.Util, Android.Net, Android.Provider,
// Android.Database, Android.Telephony and the namespaces the app imports without using a type of them.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void PutInt(string key, int value) { values[key] = value; }
        public int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public string GetString(string key) { return values.TryGetValue(key, out object v) ? v as string : null; }
        public void PutStringArrayList(string key, IList<string> value) { values[key] = value; }
        public IList<string> GetStringArrayList(string key) { return values.TryGetValue(key, out object v) ? v as IList<string> : null; }
    }

    public static class Environment
    {
        public static string DirectoryDcim = "DCIM";
        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(Path.Combine(Host.StorageRoot, type ?? ""));
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }

    public enum DisplayMetricsDensity { Default = 160 }

    public enum ComplexUnitType { Dip = 1, Sp = 2 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels = Host.ScreenWidth;
        public int HeightPixels = Host.ScreenHeight;
        public float Density = Host.Density;
        public float Ydpi = 320;
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string uri;
        Uri(string uri) { this.uri = uri; }
        public static Uri Parse(string uriString) { return new Uri(uriString); }
        public static Uri FromFile(Java.IO.File file) { return new Uri("file://" + file.AbsolutePath); }
        public string Path { get { return uri.StartsWith("file://") ? uri.Substring(7) : new System.Uri(uri).AbsolutePath; } }
        public override string ToString() { return uri; }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";

        public static class Images
        {
            public static class Media
            {
                public static class InterfaceConsts
                {
                    public const string Data = "_data";
                }
            }
        }
    }
}

namespace Android.Database
{
    public interface ICursor
    {
        bool MoveToFirst();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        void Close();
    }
}

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        public string DeviceId { get { return Host.Imei; } }
    }
}

namespace Android.Telephony.Gsm { class Placeholder { } }
namespace Android.Media { class Placeholder { } }
namespace Android.Hardware { class Placeholder { } }
namespace Android.Locations { class Placeholder { } }
namespace Android.Views.Animations { class Placeholder { } }
namespace Android.Views.InputMethods { class Placeholder { } }
namespace Android.Text.Method { class Placeholder { } }
