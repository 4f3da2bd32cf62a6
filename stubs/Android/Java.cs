// Stand-in for Xamarin's Mono.Android: the Java.* types the app uses (Java.Lang.Object, Java.IO.File).
using System;
using System.IO;
using System.Linq;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        readonly object value;

        public Object() { }
        public Object(object value) { this.value = value; }

        public static implicit operator Object(string value) { return value == null ? null : new Object(value); }
        public static explicit operator string(Object value) { return value?.ToString(); }

        public override string ToString() { return value != null ? value.ToString() : base.ToString(); }
        public override bool Equals(object obj)
        {
            if (value == null) return ReferenceEquals(this, obj);
            if (obj is Object o) obj = o.value;
            return value.Equals(obj);
        }
        public override int GetHashCode() { return value != null ? value.GetHashCode() : base.GetHashCode(); }
        public void Dispose() { }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        readonly string path;

        public File(string path) { this.path = path; }
        public File(string parent, string child) { path = System.IO.Path.Combine(parent, child); }
        public File(File parent, string child) : this(parent == null ? child : System.IO.Path.Combine(parent.path, child)) { }

        public string Path { get { return path; } }
        public string AbsolutePath { get { return System.IO.Path.GetFullPath(path); } }
        public string CanonicalPath { get { return System.IO.Path.GetFullPath(path); } }
        public string Name { get { return System.IO.Path.GetFileName(path); } }
        public bool Exists() { return System.IO.File.Exists(path) || Directory.Exists(path); }
        public bool Mkdirs() { Directory.CreateDirectory(path); return true; }
        public bool Delete()
        {
            if (System.IO.File.Exists(path)) { System.IO.File.Delete(path); return true; }
            return false;
        }
        public File[] ListFiles()
        {
            return Directory.Exists(path) ? Directory.GetFileSystemEntries(path).Select(p => new File(p)).ToArray() : null;
        }
        public override string ToString() { return path; }
    }
}

namespace Java.IO
{
    public class FileWriter : Java.Lang.Object
    {
        readonly StreamWriter writer;
        public FileWriter(File file) { writer = new StreamWriter(file.Path, false); }
        public FileWriter Append(string text) { writer.Write(text); return this; }
        public void Flush() { writer.Flush(); }
        public void Close() { writer.Dispose(); }
    }
}

namespace Java.Security
{
    class Placeholder { }
}

namespace Javax.Crypto
{
    class Placeholder { }
}
